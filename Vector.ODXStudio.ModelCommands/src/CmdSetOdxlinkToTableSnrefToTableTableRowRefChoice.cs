/*
 * Undoable command that replaces the link-or-reference choice held by a table key. The parent is
 * typed as a general element, and Execute and Undo both return false without changing anything
 * unless it is a VTableKey. Execute stores the current choice before writing the new one, and Undo
 * puts the stored choice back. The comment is always empty.
 */
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    #region OdxLinkToTableSnrefToTableTableRowRefChoice
    public class CmdSetOdxlinkToTableSnrefToTableTableRowRefChoice : Command
    {
        private IOdxlinkToTableSnrefToTableTableRowLinkChoice mOldChoice;
        private readonly IOdxlinkToTableSnrefToTableTableRowLinkChoice mNewChoice;
        private readonly VOdxElement mParent;

        public CmdSetOdxlinkToTableSnrefToTableTableRowRefChoice(VOdxElement iParent, IOdxlinkToTableSnrefToTableTableRowLinkChoice iNewChoice, ModelCategory iImpacts)
            : base(iParent, iImpacts)
        {
            mParent = iParent;
            mNewChoice = iNewChoice;

            // The comment is built once here because it does not depend on any recorded state.
            InitializeComment();
        }

        public override bool Execute()
        {
            if (mParent is VTableKey)
            {
                // The old choice is recorded on every Execute, so running Execute again after Undo
                // records the value present at that time.
                mOldChoice = ((VTableKey)mParent).GetOdxlinkToTableSnrefToTableTableRowRefChoice();
                ((VTableKey)mParent).SetOdxlinkToTableSnrefToTableTableRowRefChoice(mNewChoice);
            }
            else
                return false;

            return true;
        }
        public override bool Undo()
        {
            if (mParent is VTableKey)
                ((VTableKey)mParent).SetOdxlinkToTableSnrefToTableTableRowRefChoice(mOldChoice);
            else
                return false;

            return true;
        }

        public override void InitializeCommandName()
        {
            CommandName = "Setting of OdxlinkToTableSnrefToTableTableRowRefChoice";
        }

        public override void InitializeComment()
        {
            Comment = string.Empty;
        }
    }
    #endregion
}
