/*
 * Holds one MATCHING-COMPONENT: an expected-value string, an output-parameter link and one
 * reference typed by the IMultipleEcuJobLinkDiagCommLinkChoice interface. No field has a default
 * or a presence check. CloneChildren runs after the base clone and passes the choice and the
 * output link through CloneChild, leaving the expected value untouched.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for element MATCHING-COMPONENT.
    /// </summary>
    public class VMatchingComponent : VOdxElement
    {
        protected string mExpectedValue;
        /// <summary>
        /// The field is typed by the interface, so any implementing link can be stored here,
        /// VMultipleEcuJobLink among them, and CloneChild receives the interface-typed value.
        /// </summary>
        protected IMultipleEcuJobLinkDiagCommLinkChoice mMultipleEcuJobLinkDiagCommLinkChoice;
        protected VOutParamIfLink mOutParamIfLink;

        public VMatchingComponent(VOdxElement iParent)
            : base(iParent)
        {
        }

        public string GetExpectedValue() { return mExpectedValue; }
        public void SetExpectedValue(string iExpectedValue) { mExpectedValue = iExpectedValue; }

        public IMultipleEcuJobLinkDiagCommLinkChoice GetMultipleEcuJobLinkDiagCommLinkChoice() { return mMultipleEcuJobLinkDiagCommLinkChoice; }
        public void SetMultipleEcuJobLinkDiagCommLinkChoice(IMultipleEcuJobLinkDiagCommLinkChoice iMultipleEcuJobLinkDiagCommLinkChoice) { mMultipleEcuJobLinkDiagCommLinkChoice = iMultipleEcuJobLinkDiagCommLinkChoice; }

        public VOutParamIfLink GetOutParamIfLink() { return mOutParamIfLink; }
        public void SetOutParamIfLink(VOutParamIfLink iOutParamIfLink) { mOutParamIfLink = iOutParamIfLink; }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitMatchingComponent(this); }

        internal override void CloneChildren()
        {
            base.CloneChildren();
            mMultipleEcuJobLinkDiagCommLinkChoice = CloneChild(mMultipleEcuJobLinkDiagCommLinkChoice);
            mOutParamIfLink = CloneChild(mOutParamIfLink);
        }
    }
}
