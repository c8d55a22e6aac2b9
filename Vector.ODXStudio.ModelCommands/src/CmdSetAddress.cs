/*
 * Changes a team member's address as an undoable command. Execute records the current address
 * before writing the new one and then builds the 'old->new' comment. Undo writes the recorded
 * value back, so it depends on Execute having run first.
 */
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    public class CmdSetAddress : Command
    {
        private string mOldAddress;
        private string mNewAddress;
        private readonly VTeamMember mTeamMember;

        /// <summary>
        /// This can be set after construction; Execute uses whatever value is present when it runs.
        /// </summary>
        public string NewAddress
        {
            get
            {
                return mNewAddress;
            }
            set
            {
                mNewAddress = value;
            }
        }

        public VTeamMember TeamMember
        {
            get
            {
                return mTeamMember;
            }
        }

        public CmdSetAddress(VTeamMember teammember, string newaddress, ModelCategory impacts) : base(teammember, impacts) {
            mTeamMember = teammember;
            mNewAddress = newaddress;
        }

        public override bool Execute()
        {
            mOldAddress = TeamMember.GetAddress();
            TeamMember.SetAddress(NewAddress);
            InitializeComment();
            return true;
        }

        public override bool Undo()
        {
            TeamMember.SetAddress(mOldAddress);
            return true;
        }

        public override void InitializeCommandName()
        {
            CommandName = "Setting of Address";
        }

        public override void InitializeComment()
        {
            // An old value A and a new value B give the comment 'A->B'. A null part concatenates
            // as an empty string.
            Comment = mOldAddress + "->" + mNewAddress;
        }
    }
}
