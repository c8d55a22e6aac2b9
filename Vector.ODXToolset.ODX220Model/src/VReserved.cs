/*
 * Reserved bits at a position inherited from VPositionableParam. The bit length has no presence
 * flag and reads 0 until it is set.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for element RESERVED.
    /// </summary>
    public class VReserved : VPositionableParam
    {
        protected uint mBitLength;

        public VReserved(VOdxElement iParent)
            : base(iParent)
        {
        }

        public uint GetBitLength() { return mBitLength; }
        public void SetBitLength(uint iBitLength) { mBitLength = iBitLength; }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitReserved(this); }
    }
}
