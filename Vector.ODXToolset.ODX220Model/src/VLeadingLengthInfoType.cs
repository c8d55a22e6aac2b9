/*
 * Extends the diag coded type with a bit length held as uint. Until SetBitLength runs the length
 * is 0, the uint default. The uint type means a negative length cannot be stored.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for element LEADING-LENGTH-INFO-TYPE.
    /// </summary>
    public class VLeadingLengthInfoType : VDiagCodedType
    {
        protected uint mBitLength;

        public VLeadingLengthInfoType(VOdxElement iParent)
            : base(iParent)
        {
        }

        public uint GetBitLength() { return mBitLength; }
        public void SetBitLength(uint iBitLength) { mBitLength = iBitLength; }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitLeadingLengthInfoType(this); }
    }
}
