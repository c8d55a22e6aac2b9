/*
 * Sets the state string of a VDocRevision, VCompanyRevisionInfo or VXdoc as an undoable command.
 * Execute saves the current state and writes the new one, and Undo writes the saved state back.
 * For any other element both methods return false and change nothing. InitializeComment runs only
 * from the constructor, before any old state is known, and it also replaces CommandName with a
 * type-specific text.
 */
using Vector.ODXStudio.ODXHelpers;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    public class CmdSetState : Command
    {
        private string mOldState;
        private readonly string mNewState;
        private readonly VOdxElement mParent;

        public CmdSetState(VOdxElement iParent, string iNewState, ModelCategory iImpacts) : base(iParent, iImpacts)
        {
            mParent = iParent;
            mNewState = iNewState;

            // Runs before Execute, so mOldState is still null and the comment shows only the new
            // state, e.g. "->Released".
            InitializeComment();
        }

        public override bool Execute()
        {
            if (mParent is VDocRevision)
            {
                mOldState = (mParent as VDocRevision).GetState();
                (mParent as VDocRevision).SetState(mNewState);
            }
            else if (mParent is VCompanyRevisionInfo)
            {
                mOldState = (mParent as VCompanyRevisionInfo).GetState();
                (mParent as VCompanyRevisionInfo).SetState(mNewState);
            }
            else if (mParent is VXdoc)
            {
                mOldState = (mParent as VXdoc).GetState();
                (mParent as VXdoc).SetState(mNewState);
            }
            else
            {
                return false;
            }

            return true;
        }

        public override bool Undo()
        {
            if (mParent is VDocRevision)
            {
                (mParent as VDocRevision).SetState(mOldState);
            }
            else if (mParent is VCompanyRevisionInfo)
            {
                (mParent as VCompanyRevisionInfo).SetState(mOldState);
            }
            else if (mParent is VXdoc)
            {
                (mParent as VXdoc).SetState(mOldState);
            }
            else
            {
                return false;
            }

            return true;
        }

        public override void InitializeCommandName()
        {
            CommandName = "Setting of State";
        }

        public override void InitializeComment()
        {
            // For the three supported types this replaces the generic name from
            // InitializeCommandName; for any other type CommandName is left as it was.
            if (mParent is VDocRevision)
            {
                CommandName = "Setting of DocRevision's State";
            }
            else if (mParent is VCompanyRevisionInfo)
            {
                CommandName = "Setting of CompanyRevisionInfo's State";
            }
            else if (mParent is VXdoc)
            {
                // The VXdoc name includes the text that ModelHelpers.GetLongShortName returns for
                // that document.
                CommandName = "Setting of XDoc's '" + ModelHelpers.GetLongShortName((VXdoc)mParent) + " State";
            }
            Comment = mOldState + "->" + mNewState;
        }
    }
}
