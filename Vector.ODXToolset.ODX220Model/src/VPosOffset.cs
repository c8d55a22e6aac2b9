/*
 * Adds a positive offset byte stream to a target address offset and passes it through CloneChild
 * when the element is cloned.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for element POS-OFFSET.
    /// </summary>
    public class VPosOffset : VTargetAddrOffset
    {
        protected VByteStream mPositiveOffset;

        public VPosOffset(VOdxElement iParent)
            : base(iParent)
        {
        }

        public VByteStream GetPositiveOffset() { return mPositiveOffset; }
        public void SetPositiveOffset(VByteStream iPositiveOffset) { mPositiveOffset = iPositiveOffset; }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitPosOffset(this); }

        internal override void CloneChildren()
        {
            base.CloneChildren();
            // Base step first; the byte stream is copied under this clone when it is a
            // VOdxElement, and null stays null.
            mPositiveOffset = CloneChild(mPositiveOffset);
        }
    }
}
