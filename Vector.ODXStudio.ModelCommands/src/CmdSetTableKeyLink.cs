/*
 * Undoable command that replaces the table key link of a table structure. The parent is accepted
 * as any element, but Execute and Undo only act when it is a VTableStruct and return false
 * otherwise. Execute keeps the link it replaced so that Undo can set it back. The comment is
 * always empty.
 */
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    #region TableKeyLink
    public class CmdSetTableKeyLink : Command
    {
        private VTableKeyLink mOldTableKeyLink;
        private readonly VTableKeyLink mNewTableKeyLink;
        private readonly VOdxElement mParent;

        public CmdSetTableKeyLink(VOdxElement iParent, VTableKeyLink iNewTableKeyLink, ModelCategory iImpacts)
            : base(iParent, iImpacts)
        {
            mParent = iParent;
            mNewTableKeyLink = iNewTableKeyLink;

            InitializeComment();
        }

        public override bool Execute()
        {
            if (mParent is VTableStruct)
            {
                // Recorded just before the write, so Undo restores the link that was present when
                // Execute ran.
                mOldTableKeyLink = ((VTableStruct)mParent).GetTableKeyLink();
                ((VTableStruct)mParent).SetTableKeyLink(mNewTableKeyLink);
            }
            else
                return false;

            return true;
        }
        public override bool Undo()
        {
            if (mParent is VTableStruct)
                ((VTableStruct)mParent).SetTableKeyLink(mOldTableKeyLink);
            else
                return false;

            return true;
        }

        public override void InitializeCommandName()
        {
            CommandName = "Setting of TableKeyLink";
        }

        public override void InitializeComment()
        {
            Comment = string.Empty;
        }
    }
    #endregion
}
