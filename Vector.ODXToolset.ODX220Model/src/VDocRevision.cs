/*
 * Records one revision of a document: a date, label, state, tool name, a team member link, and two
 * owned lists, one of company revision info and one of modifications. Both lists are created with
 * the revision as parent, so their accessors never return null on a new instance. CloneChildren
 * passes the two lists and the team member link through CloneChild after the base step; the date
 * and the strings do not go through it.
 */
using System;

namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Revision record of a document.
    /// </summary>
    public class VDocRevision : VOdxElement
    {
        protected VCompanyRevisionInfoCollection mCompanyRevisionInfoCollection;
        /// <summary>
        /// This is a DateTime struct, so until SetDate is called it holds default(DateTime). There
        /// is no separate flag for an unset date.
        /// </summary>
        protected DateTime mDate;
        protected string mRevisionLabel;
        protected string mState;
        protected VTeamMemberLink mTeamMemberRef;
        protected string mTool;
        protected VModificationCollection mModificationCollection;

        public VDocRevision(VOdxElement iParent)
            : base(iParent)
        {
            mCompanyRevisionInfoCollection = new VCompanyRevisionInfoCollection(this);
            // Both lists are built in the constructor, so callers can add entries right away
            // without creating the lists themselves.
            mModificationCollection = new VModificationCollection(this);
        }

        public VCompanyRevisionInfoCollection CompanyRevisionInfoCollection() { return mCompanyRevisionInfoCollection; }

        public DateTime GetDate() { return mDate; }
        public void SetDate(DateTime iDate) { mDate = iDate; }

        public string GetRevisionLabel() { return mRevisionLabel; }
        public void SetRevisionLabel(string iRevisionLabel) { mRevisionLabel = iRevisionLabel; }

        public string GetState() { return mState; }
        public void SetState(string iState) { mState = iState; }

        public VTeamMemberLink GetTeamMemberRef() { return mTeamMemberRef; }
        public void SetTeamMemberRef(VTeamMemberLink iTeamMemberRef) { mTeamMemberRef = iTeamMemberRef; }

        public string GetTool() { return mTool; }
        public void SetTool(string iTool) { mTool = iTool; }

        public VModificationCollection ModificationCollection() { return mModificationCollection; }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitDocRevision(this); }

        internal override void CloneChildren()
        {
            base.CloneChildren();
            mCompanyRevisionInfoCollection = CloneChild(mCompanyRevisionInfoCollection);
            // The team member link is null until SetTeamMemberRef is called.
            mTeamMemberRef = CloneChild(mTeamMemberRef);
            mModificationCollection = CloneChild(mModificationCollection);
        }
    }
}
