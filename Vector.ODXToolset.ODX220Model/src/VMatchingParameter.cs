/*
 * Holds one MATCHING-PARAMETER: a diag-comm reference by short name, an expected-value string and
 * an output-parameter link. Its members match VMatchingBaseVariantParameter apart from the
 * physical-addressing flag. Cloning runs the base clone first, then passes the two link fields
 * through CloneChild, and does not touch the expected-value string.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for element MATCHING-PARAMETER.
    /// </summary>
    public class VMatchingParameter : VOdxElement
    {
        protected VDiagCommLink mDiagCommSnref;
        protected string mExpectedValue;
        protected VOutParamIfLink mOutParamIfLink;

        public VMatchingParameter(VOdxElement iParent)
            : base(iParent)
        {
        }

        public VDiagCommLink GetDiagCommSnref() { return mDiagCommSnref; }
        public void SetDiagCommSnref(VDiagCommLink iDiagCommSnref) { mDiagCommSnref = iDiagCommSnref; }

        public string GetExpectedValue() { return mExpectedValue; }
        public void SetExpectedValue(string iExpectedValue) { mExpectedValue = iExpectedValue; }

        public VOutParamIfLink GetOutParamIfLink() { return mOutParamIfLink; }
        public void SetOutParamIfLink(VOutParamIfLink iOutParamIfLink) { mOutParamIfLink = iOutParamIfLink; }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitMatchingParameter(this); }

        internal override void CloneChildren()
        {
            base.CloneChildren();
            mDiagCommSnref = CloneChild(mDiagCommSnref);
            mOutParamIfLink = CloneChild(mOutParamIfLink);
        }
    }
}
