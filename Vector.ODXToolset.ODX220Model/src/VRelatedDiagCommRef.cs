/*
 * A link to a related diagnostic communication. It adds to VOdxlink a relation type string that
 * has no presence check, so null means never set.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for element RELATED-DIAG-COMM-REF.
    /// </summary>
    public class VRelatedDiagCommRef : VOdxlink
    {
        protected string mRelationType;

        public VRelatedDiagCommRef(VOdxElement iParent)
            : base(iParent)
        {
        }

        public string GetRelationType() { return mRelationType; }
        public void SetRelationType(string iRelationType) { mRelationType = iRelationType; }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitRelatedDiagCommRef(this); }
    }
}
