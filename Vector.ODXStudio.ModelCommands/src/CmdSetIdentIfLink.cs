/*
 * Undoable command that replaces the IdentIf short-name reference of a VIdentDesc. Execute saves
 * the current reference and Undo restores it. The comment is always empty.
 */
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    public class CmdSetIdentIfLink : Command
    {
        readonly VIdentDesc mParent;
        VIdentIfLink mOldIdentIfLink;
        readonly VIdentIfLink mNewIdentIfLink;
        public CmdSetIdentIfLink(VIdentDesc iParent, VIdentIfLink iNewIdentIfLink, ModelCategory iImpacts)
            :base(iParent , iImpacts)
        {
            this.mParent = iParent;
            this.mNewIdentIfLink = iNewIdentIfLink;
        }

        public override bool Execute()
        {
            if (this.mParent == null)
                return false;
            // Undo restores whatever is captured here, so it must follow a successful Execute;
            // before that, the saved link is null.
            this.mOldIdentIfLink = this.mParent.GetIdentIfSnref();
            this.mParent.SetIdentIfSnref(this.mNewIdentIfLink);
            this.InitializeComment();
            return true;
        }

        public override bool Undo()
        {
            this.mParent.SetIdentIfSnref(this.mOldIdentIfLink);
            return true;
        }

        public override void InitializeCommandName()
        {
            this.CommandName = @"Setting of IdentIf Link";
        }

        public override void InitializeComment()
        {
            this.Comment = string.Empty;
        }
    }
}
