/*
 * Undoable command that replaces the ECU memory reference of a VEcuMemConnector. Execute saves the
 * current reference and Undo restores it. The comment is set once, in the constructor, and stays
 * empty.
 */
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    public class CmdSetEcuMemLink : Command
    {
        readonly VEcuMemConnector mParent;
        VEcuMemLink mOldEcuMemLink;
        readonly VEcuMemLink mNewEcuMemLink;
        public CmdSetEcuMemLink(VEcuMemConnector iParent, VEcuMemLink iNewEcuMemLink ,ModelCategory iImpacts)
            :base(iParent, iImpacts)
        {
            this.mParent = iParent;
            this.mNewEcuMemLink = iNewEcuMemLink;
            // This runs before Execute, so the comment cannot depend on the old link.
            this.InitializeComment();
        }
        public override bool Execute()
        {
            if (this.mParent == null)
                return false;
            // Undo has no value to restore until this line has run.
            this.mOldEcuMemLink = this.mParent.GetEcuMemRef();
            this.mParent.SetEcuMemRef(this.mNewEcuMemLink);
            return true;
        }

        public override bool Undo()
        {
            this.mParent.SetEcuMemRef(this.mOldEcuMemLink);
            return true;
        }

        public override void InitializeCommandName()
        {
            this.CommandName = @"Setting of EcuMemLink";
        }

        public override void InitializeComment()
        {
            this.Comment = string.Empty;
        }
    }
}
