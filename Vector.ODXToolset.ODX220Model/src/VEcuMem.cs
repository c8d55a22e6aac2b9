/*
 * A qualified element with an optional physical memory child, checked by HasPhysMem, and an SDG
 * list. Cloning runs the base step, then sends both children through CloneChild.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for element ECU-MEM.
    /// </summary>
    public class VEcuMem : VQualified
    {
        protected VPhysMem mPhysMem;
        protected VSdgCollection mSdgCollection;

        public VEcuMem(VOdxElement iParent)
            : base(iParent)
        {
            // Created with this object as parent, so the list is not null on a new instance.
            mSdgCollection = new VSdgCollection(this);
        }

        public VPhysMem GetPhysMem() { return mPhysMem; }
        public void SetPhysMem(VPhysMem iPhysMem) { mPhysMem = iPhysMem; }
        public bool HasPhysMem() { return mPhysMem != null; }

        public VSdgCollection SdgCollection() { return mSdgCollection; }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitEcuMem(this); }

        internal override void CloneChildren()
        {
            base.CloneChildren();
            mPhysMem = CloneChild(mPhysMem);
            mSdgCollection = CloneChild(mSdgCollection);
        }
    }
}
