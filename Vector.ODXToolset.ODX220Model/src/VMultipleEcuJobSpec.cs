/*
 * Top-level category for MULTIPLE-ECU-JOB-SPEC that adds one optional data-dictionary spec to the
 * members of VOdxCategory. The spec is null until set, which HasDiagDataDictionarySpec reports.
 * Cloning lets VOdxCategory clone its admin data and collections first, then passes the spec
 * through CloneChild.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for element MULTIPLE-ECU-JOB-SPEC.
    /// </summary>
    public class VMultipleEcuJobSpec : VOdxCategory
    {
        protected VDiagDataDictionarySpec mDiagDataDictionarySpec;

        public VMultipleEcuJobSpec(VOdxElement iParent)
            : base(iParent)
        {
        }

        public VDiagDataDictionarySpec GetDiagDataDictionarySpec() { return mDiagDataDictionarySpec; }
        public void SetDiagDataDictionarySpec(VDiagDataDictionarySpec iDiagDataDictionarySpec) { mDiagDataDictionarySpec = iDiagDataDictionarySpec; }
        public bool HasDiagDataDictionarySpec() { return mDiagDataDictionarySpec != null; }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitMultipleEcuJobSpec(this); }

        internal override void CloneChildren()
        {
            base.CloneChildren();
            mDiagDataDictionarySpec = CloneChild(mDiagDataDictionarySpec);
        }
    }
}
