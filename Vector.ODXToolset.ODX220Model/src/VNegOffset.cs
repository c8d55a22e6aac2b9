/*
 * Target-address offset for NEG-OFFSET that stores its negative offset as a byte stream. The
 * stream is null until set and has no presence check. Cloning runs the base clone first, then
 * passes the stream through CloneChild.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for element NEG-OFFSET.
    /// </summary>
    public class VNegOffset : VTargetAddrOffset
    {
        protected VByteStream mNegativeOffset;

        public VNegOffset(VOdxElement iParent)
            : base(iParent)
        {
        }

        public VByteStream GetNegativeOffset() { return mNegativeOffset; }
        public void SetNegativeOffset(VByteStream iNegativeOffset) { mNegativeOffset = iNegativeOffset; }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitNegOffset(this); }

        internal override void CloneChildren()
        {
            base.CloneChildren();
            mNegativeOffset = CloneChild(mNegativeOffset);
        }
    }
}
