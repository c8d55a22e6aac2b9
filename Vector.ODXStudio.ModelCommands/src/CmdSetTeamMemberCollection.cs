/*
 * Replaces the entire contents of a VCompanyData's team-member collection as an undoable command.
 * Execute clones the current collection with the parent as owner, then empties the live collection
 * and adds each member from the new one. Undo refills it the same way from that clone. The live
 * collection object is kept, and only its entries change.
 */
using System;
using Vector.ODXStudio.ODXHelpers;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    public class CmdSetTeamMemberCollection : Command
    {
        private VTeamMemberCollection mOldTeamMemberCollection;
        private readonly VTeamMemberCollection mNewTeamMemberCollection;
        private readonly VCompanyData mParent;

        public CmdSetTeamMemberCollection(VCompanyData iParent, VTeamMemberCollection iNewTeamMemberCollection, ModelCategory iImpacts) :
            base(iParent, iImpacts)
        {
            mParent = iParent;
            mNewTeamMemberCollection = iNewTeamMemberCollection;
        }

        public override bool Execute()
        {
            // The snapshot has to be taken before the copy clears the collection.
            mOldTeamMemberCollection = mParent.TeamMemberCollection().Clone(mParent);
            CopyTeamMembers2CompanyData(mNewTeamMemberCollection);
            InitializeComment();

            return true;
        }

        public override bool Undo()
        {
            CopyTeamMembers2CompanyData(mOldTeamMemberCollection);
            return true;
        }

        public override void InitializeCommandName()
        {
            CommandName = "Changing the 'Team Members' in dialog window";
        }

        public override void InitializeComment()
        {
            Comment = "";
        }

        private void CopyTeamMembers2CompanyData(VTeamMemberCollection sourceTeamMemberCollection)
        {
            // Removes index 0 until the count reaches zero.
            while (mParent.TeamMemberCollection().Count() > 0)
            {
                mParent.TeamMemberCollection().RemoveAt(0);
            }

            // A null source leaves the company data with no team members.
            if (sourceTeamMemberCollection != null)
            {
                foreach (VTeamMember teamMember in sourceTeamMemberCollection)
                {
                    mParent.TeamMemberCollection().Add(teamMember);
                }
            }
        }
    }
}
