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

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitByteStream(this); }

        internal override void CloneChildren()
        {
            base.CloneChildren();
            mBytes = mBytes == null ? null : (mBytes.Clone() as byte[]);
        }
    }
}
