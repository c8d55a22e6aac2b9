/*
 * A COMPARAM-SUBSET category that adds a category string and an optional UNIT-SPEC child to
 * VOdxCategory.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for element COMPARAM-SUBSET.
    /// </summary>
    public class VComparamSubset : VOdxCategory
    {
        protected string mCategory;
        protected VUnitSpec mUnitSpec;

        public VComparamSubset(VOdxElement iParent)
            : base(iParent)
        {
        }

        public string GetCategory() { return mCategory; }
        public void SetCategory(string iCategory) { mCategory = iCategory; }

        public VUnitSpec GetUnitSpec() { return mUnitSpec; }
        public void SetUnitSpec(VUnitSpec iUnitSpec) { mUnitSpec = iUnitSpec; }
        /// <summary>
        /// True when a UNIT-SPEC is set; GetCategory has no such check and returns null until a
        /// category is set.
        /// </summary>
        public bool HasUnitSpec() { return mUnitSpec != null; }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitComparamSubset(this); }

        /// <summary>
        /// The base class clones first; then only the UNIT-SPEC goes through CloneChild, since the
        /// category is a string.
        /// </summary>
        internal override void CloneChildren()
        {
            base.CloneChildren();
            mUnitSpec = CloneChild(mUnitSpec);
        }
    }
}
