/*
 * Holds one MATCHING-BASE-VARIANT-PARAMETER: a diag-comm reference by short name, an
 * expected-value string, an output-parameter link and a physical-addressing flag. The flag is read
 * and written through two overloads of IsUsePhysicalAddressing. CloneChildren passes only the two
 * link fields through CloneChild and does not touch the expected value or the flag.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for element MATCHING-BASE-VARIANT-PARAMETER.
    /// </summary>
    public class VMatchingBaseVariantParameter : VOdxElement
    {
        protected VDiagCommLink mDiagCommSnref;
        protected string mExpectedValue;
        protected VOutParamIfLink mOutParamIfLink;
        protected bool mIsUsePhysicalAddressing;

        public VMatchingBaseVariantParameter(VOdxElement iParent)
            : base(iParent)
        {
            // The flag defaults to true, so an element whose flag is never set reports physical
            // addressing.
            mIsUsePhysicalAddressing = true;
        }

        public VDiagCommLink GetDiagCommSnref() { return mDiagCommSnref; }
        public void SetDiagCommSnref(VDiagCommLink iDiagCommSnref) { mDiagCommSnref = iDiagCommSnref; }

        public string GetExpectedValue() { return mExpectedValue; }
        public void SetExpectedValue(string iExpectedValue) { mExpectedValue = iExpectedValue; }

        public VOutParamIfLink GetOutParamIfLink() { return mOutParamIfLink; }
        public void SetOutParamIfLink(VOutParamIfLink iOutParamIfLink) { mOutParamIfLink = iOutParamIfLink; }

        public bool IsUsePhysicalAddressing() { return mIsUsePhysicalAddressing; }
        /// <summary>
        /// This setter overloads the getter's name and differs from it only by its bool argument.
        /// </summary>
        public void IsUsePhysicalAddressing(bool iUsePhysicalAddressing) { mIsUsePhysicalAddressing = iUsePhysicalAddressing; }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitMatchingBaseVariantParameter(this); }

        internal override void CloneChildren()
        {
            base.CloneChildren();
            mDiagCommSnref = CloneChild(mDiagCommSnref);
            mOutParamIfLink = CloneChild(mOutParamIfLink);
        }
    }
}
