using System.Text;

namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for element BYTE-STREAM.
    /// </summary>
    public class VByteStream : VOdxElement
    {
        protected byte[] mBytes;

        public VByteStream(VOdxElement iParent)
            : base(iParent)
        {
        }

        public byte[] GetBytes() { return mBytes; }
        public void SetBytes(byte[] iBytes) { mBytes = iBytes; }

        /// <summary>
        /// The bytes as hex, two upper-case digits each and no separator, e.g. "0102"; empty when
        /// no bytes are set.
        /// </summary>
        public override string ToString()
        {
            StringBuilder s = new StringBuilder();
            if (mBytes != null)
            {
                foreach (byte b in mBytes)
                {
                    s.Append(b.ToString("X2"));
                }
            }
            return s.ToString();
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitByteStream(this); }

        internal override void CloneChildren()
        {
            base.CloneChildren();
            mBytes = mBytes == null ? null : (mBytes.Clone() as byte[]);
        }
    }
}
