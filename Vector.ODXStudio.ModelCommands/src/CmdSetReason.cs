/*
 * Undoable command that changes the reason text of a modification entry. Execute refuses a null
 * entry, saves the old reason, sets the new one and builds the comment. Undo writes the saved
 * reason back.
 */
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    public class CmdSetReason : Command
    {
        #region Fields

        private string mOldReason;
        private readonly string mNewReason;
        private readonly VModification mParent;

        #endregion

        #region Methods

        public CmdSetReason(VModification iParent, string iNewReason, ModelCategory iImpacts)
            : base(iParent, iImpacts)
        {
            mParent = iParent;
            mNewReason = iNewReason;
        }

        public override bool Execute()
        {
            if (null == mParent)
            {
                return false;
            }

           mOldReason = mParent.GetReason();
           mParent.SetReason(mNewReason);       
           InitializeComment();
           return true;
        }

        public override bool Undo()
        {
            mParent.SetReason(mOldReason);
            return true;
        }

        public override void InitializeCommandName()
        {
            CommandName = "Setting of Reason";
        }

        public override void InitializeComment()
        {
            // Changing "A" to "B" gives "A->B". A null old reason concatenates as empty text,
            // giving "->B".
            Comment = mOldReason + "->" + mNewReason;
        }

        #endregion
    }
}
