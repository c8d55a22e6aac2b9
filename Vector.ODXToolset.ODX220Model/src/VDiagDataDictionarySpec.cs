/*
 * Holds a dictionary spec's optional unit spec and owned SDG list. The unit spec starts null, and
 * HasUnitSpec reports whether one was set; the SDG list exists from construction. CloneChildren
 * passes both through CloneChild after the base step.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for element DIAG-DATA-DICTIONARY-SPEC.
    /// </summary>
    public class VDiagDataDictionarySpec : VOdxElement
    {
        protected VUnitSpec mUnitSpec;
        protected VSdgCollection mSdgCollection;

        public VDiagDataDictionarySpec(VOdxElement iParent)
            : base(iParent)
        {
            mSdgCollection = new VSdgCollection(this);
        }

        public VUnitSpec GetUnitSpec() { return mUnitSpec; }
        public void SetUnitSpec(VUnitSpec iUnitSpec) { mUnitSpec = iUnitSpec; }
        /// <summary>
        /// Presence is judged only by null. There is no reset, so passing null to SetUnitSpec is
        /// the way to clear it.
        /// </summary>
        public bool HasUnitSpec() { return mUnitSpec != null; }

        public VSdgCollection SdgCollection() { return mSdgCollection; }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitDiagDataDictionarySpec(this); }

        internal override void CloneChildren()
        {
            base.CloneChildren();
            mUnitSpec = CloneChild(mUnitSpec);
            mSdgCollection = CloneChild(mSdgCollection);
        }
    }
}
