/*
 * A hierarchy element for one control-unit variant that may carry a dynamic definition spec. The
 * spec is null until set, tested by HasDynDefinedSpec, and passed through CloneChild after the
 * base class handles its own children.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Diagnostic layer for one control-unit variant.
    /// </summary>
    public class VEcuVariant : VHierarchyElement
    {
        protected VDynDefinedSpec mDynDefinedSpec;

        public VEcuVariant(VOdxElement iParent)
            : base(iParent)
        {
        }

        public VDynDefinedSpec GetDynDefinedSpec() { return mDynDefinedSpec; }
        public void SetDynDefinedSpec(VDynDefinedSpec iDynDefinedSpec) { mDynDefinedSpec = iDynDefinedSpec; }
        public bool HasDynDefinedSpec() { return mDynDefinedSpec != null; }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitEcuVariant(this); }

        internal override void CloneChildren()
        {
            base.CloneChildren();
            mDynDefinedSpec = CloneChild(mDynDefinedSpec);
        }
    }
}
