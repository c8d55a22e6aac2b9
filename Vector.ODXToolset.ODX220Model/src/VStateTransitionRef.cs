/*
 * ODXLINK to a state transition that adds an input-parameter link and a plain string value, both
 * null until set. Cloning runs the base link step first and then passes only the input-parameter
 * link through CloneChild; the value string is not touched here.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for element STATE-TRANSITION-REF.
    /// </summary>
    public class VStateTransitionRef : VOdxlink
    {
        protected VInParamIfLink mInParamIfLink;
        protected string mValue;

        public VStateTransitionRef(VOdxElement iParent)
            : base(iParent)
        {
        }

        public VInParamIfLink GetInParamIfLink() { return mInParamIfLink; }
        public void SetInParamIfLink(VInParamIfLink iInParamIfLink) { mInParamIfLink = iInParamIfLink; }

        public string GetValue() { return mValue; }
        public void SetValue(string iValue) { mValue = iValue; }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitStateTransitionRef(this); }

        internal override void CloneChildren()
        {
            base.CloneChildren();
            mInParamIfLink = CloneChild(mInParamIfLink);
        }
    }
}
