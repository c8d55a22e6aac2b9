/*
 * Records a revision label and state for one company, which is reached through a COMPANY-DATA link
 * child. The two strings are plain values with no Has checks and are null until set.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Company revision information.
    /// </summary>
    public class VCompanyRevisionInfo : VOdxElement
    {
        protected VCompanyDataLink mCompanyDataRef;
        protected string mRevisionLabel;
        protected string mState;

        public VCompanyRevisionInfo(VOdxElement iParent)
            : base(iParent)
        {
        }

        public VCompanyDataLink GetCompanyDataRef() { return mCompanyDataRef; }
        public void SetCompanyDataRef(VCompanyDataLink iCompanyDataRef) { mCompanyDataRef = iCompanyDataRef; }

        public string GetRevisionLabel() { return mRevisionLabel; }
        public void SetRevisionLabel(string iRevisionLabel) { mRevisionLabel = iRevisionLabel; }

        public string GetState() { return mState; }
        public void SetState(string iState) { mState = iState; }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitCompanyRevisionInfo(this); }

        /// <summary>
        /// The company link is the only child object, so it is the one field passed to CloneChild
        /// after the base class has cloned its own children.
        /// </summary>
        internal override void CloneChildren()
        {
            base.CloneChildren();
            mCompanyDataRef = CloneChild(mCompanyDataRef);
        }
    }
}
