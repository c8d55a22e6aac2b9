/*
 * Undoable command that replaces a VDtc's display trouble code. Execute captures the current code,
 * writes the new one, and then builds the command name and comment. Undo writes the captured code
 * back, so it depends on Execute having run first. An empty new code is normalised to null, and
 * the naming treats null as a deletion.
 */
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    public class CmdSetDisplayTroubleCode : Command
    {
        private readonly VDtc mParent;
        private readonly string mNewDisplayTroubleCode;
        private string mOldDisplayTroubleCode;

        public CmdSetDisplayTroubleCode(VDtc iParent, string iNewDisplayTroubleCode, ModelCategory iImpacts)
            : base(iParent, iImpacts)
        {
            this.mParent = iParent;
            // Empty and null both become null, so passing "" yields a name starting with "Delete",
            // the same as passing null.
            this.mNewDisplayTroubleCode = string.IsNullOrEmpty(iNewDisplayTroubleCode) ? null : iNewDisplayTroubleCode;
        }

        public override bool Execute()
        {
            if (this.mParent == null)
                return false;
            // The old code is captured at execution time rather than in the constructor, so Undo
            // restores the value that was actually replaced.
            this.mOldDisplayTroubleCode = this.mParent.GetDisplayTroubleCode();
            this.mParent.SetDisplayTroubleCode(this.mNewDisplayTroubleCode);
            // This runs after the set so the name and comment see the captured old code.
            // InitializeComment also rebuilds the command name.
            this.InitializeComment();
            return true;
        }

        public override bool Undo()
        {
            if (this.mParent == null)
                return false;
            this.mParent.SetDisplayTroubleCode(this.mOldDisplayTroubleCode);
            return true;
        }

        public override void InitializeCommandName()
        {
            // Delete is checked before New, so with both old and new null the name still starts
            // with "Delete". For example, old "P0100" and new "P0200" on a Dtc named X gives
            // "Change Dtc's 'X' Display Trouble Code".
            if (this.mNewDisplayTroubleCode == null)
                this.CommandName = @"Delete";
            else if (this.mOldDisplayTroubleCode == null)
                this.CommandName = @"New";
            else
                this.CommandName = @"Change";
            // With a null parent the quoted short name is dropped entirely, giving for example
            // "Delete Dtc's Display Trouble Code".
            this.CommandName = this.CommandName + " Dtc's " + (this.mParent != null ? "'" + this.mParent.GetShortName() + "' " : string.Empty);
            this.CommandName = this.CommandName + "Display Trouble Code";
        }

        public override void InitializeComment()
        {
            this.InitializeCommandName();
            // The comment mirrors the three name cases. A deletion shows the removed code (empty
            // if there was none), a new code shows only itself, and a change shows "old -> new".
            if (this.mNewDisplayTroubleCode == null)
                this.Comment = this.mOldDisplayTroubleCode ?? string.Empty;
            else if (this.mOldDisplayTroubleCode == null)
                this.Comment = this.mNewDisplayTroubleCode;
            else
                this.Comment = this.mOldDisplayTroubleCode + " -> " + this.mNewDisplayTroubleCode;
        }
    }
}
