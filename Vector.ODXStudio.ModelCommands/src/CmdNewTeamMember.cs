/*
 * Adds one team member to a team-member collection as an undoable command. Execute appends the
 * stored member after checking that both references are set, and Undo removes the same instance.
 */
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    public class CmdNewTeamMember : Command
    {
        private readonly VTeamMemberCollection mTeamMemberCollection;
        private readonly VTeamMember mTeamMember;

        /// <summary>
        /// The comment text is set once here, since it names only the kind of item being added and
        /// not any state captured later.
        /// </summary>
        public CmdNewTeamMember(VTeamMemberCollection teamMemberCollection, VTeamMember teamMember, ModelCategory impacts)
            : base(teamMemberCollection, impacts)
        {
            mTeamMemberCollection = teamMemberCollection;
            mTeamMember = teamMember;
            InitializeComment();
        }

        public override bool Execute()
        {
            if (mTeamMemberCollection == null)
                return false;

            if (mTeamMember == null)
                return false;
            
            mTeamMemberCollection.Add(mTeamMember);

            return true;
        }

        public override bool Undo()
        {
            if (mTeamMemberCollection == null)
                return false;

            // Undo does not re-check the member reference; it removes whatever Execute added.
            mTeamMemberCollection.Remove(mTeamMember);

            return true;
        }

        public override void InitializeCommandName()
        {
            CommandName = "New";
        }

        public override void InitializeComment()
        {
            Comment = "Team Member";
        }
    }
}
