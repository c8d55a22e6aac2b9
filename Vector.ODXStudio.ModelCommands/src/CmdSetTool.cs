/*
 * Undoable command that sets the tool string of a VDocRevision. Execute saves the previous tool,
 * applies the new one and builds the comment. Undo writes the saved value back. The comment covers
 * three cases by null: with no previous tool it shows only the new value, with a null new tool it
 * shows only the old value, and otherwise it shows old->new.
 */
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    /// <summary>
    /// Summary description for CmdSetTool.
    /// </summary>
    public class CmdSetTool : Command
    {
        public CmdSetTool(VDocRevision iParent, string iNewTool, ModelCategory iImpacts)
            : base(iParent, iImpacts)
        {
            mParent = iParent;
            mNewTool = iNewTool;
        }

        public override bool Execute()
        {
            if (mParent == null)
            {
                return false;
            }

            // Captured before the write so that Undo can restore it. A null here is what the
            // comment logic treats as the "new" case.
            mOldTool = mParent.GetTool();
            mParent.SetTool(mNewTool);

            InitializeComment();

            return true;
        }

        public override bool Undo()
        {
            mParent.SetTool(mOldTool);
            return true;
        }

        public override void InitializeCommandName()
        {
            if (mOldTool == null)
            {
                CommandName = "New";
            }
            else if (mNewTool == null)
            {
                CommandName = "Delete";
            }
            else
            {
                CommandName = "Set";
            }

            CommandName = "Setting of Tool";
        }

        public override void InitializeComment()
        {
            InitializeCommandName();

            // Example: an old value of null and a new value of "X" give the comment "X". An old
            // "X" and a new "Y" give "X->Y".
            if (mOldTool == null)
            {
                Comment = mNewTool;
            }
            else if (mNewTool == null)
            {
                Comment = mOldTool;
            }
            else
            {
                Comment = mOldTool + "->" + mNewTool;
            }
        }

        private string mOldTool;
        private readonly string mNewTool;
        private readonly VDocRevision mParent;
    }
}
