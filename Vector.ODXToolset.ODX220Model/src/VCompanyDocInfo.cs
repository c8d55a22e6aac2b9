/*
 * Ties a document label to a company and a team member through two link children, and carries its
 * own SDG collection. The constructor creates that collection with this element as parent, so
 * SdgCollection() returns it right away. Only the label has a Has check; callers compare the two
 * links to null themselves.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Company document information.
    /// </summary>
    public class VCompanyDocInfo : VOdxElement
    {
        protected VCompanyDataLink mCompanyDataRef;
        protected string mDocLabel;
        protected VTeamMemberLink mTeamMemberRef;
        protected VSdgCollection mSdgCollection;

        public VCompanyDocInfo(VOdxElement iParent)
            : base(iParent)
        {
            mSdgCollection = new VSdgCollection(this);
        }

        public VCompanyDataLink GetCompanyDataRef() { return mCompanyDataRef; }
        public void SetCompanyDataRef(VCompanyDataLink iCompanyDataRef) { mCompanyDataRef = iCompanyDataRef; }

        public string GetDocLabel() { return mDocLabel; }
        public void SetDocLabel(string iDocLabel) { mDocLabel = iDocLabel; }
        public bool HasDocLabel() { return mDocLabel != null; }

        public VTeamMemberLink GetTeamMemberRef() { return mTeamMemberRef; }
        public void SetTeamMemberRef(VTeamMemberLink iTeamMemberRef) { mTeamMemberRef = iTeamMemberRef; }

        public VSdgCollection SdgCollection() { return mSdgCollection; }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitCompanyDocInfo(this); }

        /// <summary>
        /// The base children are cloned first; then both links and the SDG collection go through
        /// CloneChild, and the label string is not touched here.
        /// </summary>
        internal override void CloneChildren()
        {
            base.CloneChildren();
            mCompanyDataRef = CloneChild(mCompanyDataRef);
            mTeamMemberRef = CloneChild(mTeamMemberRef);
            mSdgCollection = CloneChild(mSdgCollection);
        }
    }
}
