/*
 * Adds a DOP base reference and a semantic string to a qualified element; the reference goes
 * through CloneChild on cloning, while the string is shared.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for element OUTPUT-PARAM.
    /// </summary>
    public class VOutputParam : VQualified
    {
        protected VDopBaseLink mDopBaseRef;
        protected string mSemantic;

        public VOutputParam(VOdxElement iParent)
            : base(iParent)
        {
        }

        public VDopBaseLink GetDopBaseRef() { return mDopBaseRef; }
        public void SetDopBaseRef(VDopBaseLink iDopBaseRef) { mDopBaseRef = iDopBaseRef; }

        public string GetSemantic() { return mSemantic; }
        /// <summary>
        /// No Has or Reset pair exists for the semantic.
        /// </summary>
        public void SetSemantic(string iSemantic) { mSemantic = iSemantic; }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitOutputParam(this); }

        internal override void CloneChildren()
        {
            base.CloneChildren();
            // CloneChild copies the reference under this clone when it is a VOdxElement; null
            // stays null.
            mDopBaseRef = CloneChild(mDopBaseRef);
        }
    }
}
