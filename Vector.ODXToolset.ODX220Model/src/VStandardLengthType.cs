/*
 * Coded type that holds a length in bits and a condensed flag, both plain values that start at 0
 * and false. IsCondensed is overloaded: called with no argument it reads the flag, and called with
 * a bool it writes it.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for element STANDARD-LENGTH-TYPE.
    /// </summary>
    public class VStandardLengthType : VDiagCodedType
    {
        protected uint mBitLength;
        protected bool mIsCondensed;

        public VStandardLengthType(VOdxElement iParent)
            : base(iParent)
        {
        }

        public uint GetBitLength() { return mBitLength; }
        public void SetBitLength(uint iBitLength) { mBitLength = iBitLength; }

        public bool IsCondensed() { return mIsCondensed; }
        public void IsCondensed(bool iCondensed) { mIsCondensed = iCondensed; }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitStandardLengthType(this); }
    }
}
