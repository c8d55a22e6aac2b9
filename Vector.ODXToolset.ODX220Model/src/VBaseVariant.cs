/*
 * Holds a base variant's own optional BASE-VARIANT-PATTERN and DYN-DEFINED-SPEC on top of what
 * VHierarchyElement provides, and sends visitors to VisitBaseVariant. When cloning, the base class
 * clones its own children first, and then both fields are replaced by their CloneChild results.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Base variant layer.
    /// </summary>
    public class VBaseVariant : VHierarchyElement
    {
        protected VBaseVariantPattern mBaseVariantPattern;
        protected VDynDefinedSpec mDynDefinedSpec;

        public VBaseVariant(VOdxElement iParent)
            : base(iParent)
        {
        }

        public VBaseVariantPattern GetBaseVariantPattern() { return mBaseVariantPattern; }
        public void SetBaseVariantPattern(VBaseVariantPattern iBaseVariantPattern) { mBaseVariantPattern = iBaseVariantPattern; }

        public VDynDefinedSpec GetDynDefinedSpec() { return mDynDefinedSpec; }
        public void SetDynDefinedSpec(VDynDefinedSpec iDynDefinedSpec) { mDynDefinedSpec = iDynDefinedSpec; }
        /// <summary>
        /// True once a non-null spec is set, and false again after SetDynDefinedSpec(null); the
        /// pattern has no such check, so callers compare it to null themselves.
        /// </summary>
        public bool HasDynDefinedSpec() { return mDynDefinedSpec != null; }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitBaseVariant(this); }

        internal override void CloneChildren()
        {
            base.CloneChildren();
            mBaseVariantPattern = CloneChild(mBaseVariantPattern);
            mDynDefinedSpec = CloneChild(mDynDefinedSpec);
        }
    }
}
