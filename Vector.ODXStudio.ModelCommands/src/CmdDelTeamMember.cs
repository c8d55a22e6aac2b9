/*
 * Deletes one team member from its VTeamMemberCollection as an undoable command. Execute removes
 * the stored member and Undo adds the same instance back. Both return false only when the
 * collection is null. The Comment is the fixed label "Team Member", so the member's data is never
 * read to describe the command.
 */
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    #region CmdDelTeamMember

    public class CmdDelTeamMember : Command
    {
        private readonly VTeamMember mTeamMember;
        private readonly VTeamMemberCollection mTeamMemberCollection;

        public CmdDelTeamMember(VTeamMemberCollection iTeamMemberCollection, VTeamMember iTeamMember, ModelCategory iImpacts)
            : base(iTeamMemberCollection, iImpacts)
        {
            mTeamMemberCollection = iTeamMemberCollection;
            mTeamMember = iTeamMember;

            InitializeComment();
        }

        #region Implementation of Command

        public override bool Execute()
        {
            if (mTeamMemberCollection == null)
            {
                return false;
            }

            // Remove's return value is not used, so true is reported even if the member was not in
            // the collection.
            mTeamMemberCollection.Remove(mTeamMember);

            return true;
        }

        public override bool Undo()
        {
            if (mTeamMemberCollection == null)
            {
                return false;
            }

            mTeamMemberCollection.Add(mTeamMember);

            return true;
        }

        public override void InitializeCommandName()
        {
            CommandName = "Delete";
        }

        public override void InitializeComment()
        {
            Comment = "Team Member";
        }

        #endregion
    }

    #endregion
}
