using System;

using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    /// <summary>
    /// Undoable command that swaps one filter in a filter collection for another, matched by
    /// element.
    /// </summary>
    public class CmdSetFilter : Command
    {
        readonly VFilterCollection mParent;
        readonly VFilter mOldFilter;
        readonly VFilter mNewFilter;

        public CmdSetFilter(VFilterCollection iParent, VFilter iNewFilter, VFilter iOldFilter, ModelCategory iImpacts)
            :base(iParent ,iImpacts)
        {
            this.mParent = iParent;
            this.mNewFilter = iNewFilter;
            this.mOldFilter = iOldFilter;
            this.InitializeComment();
        }

        public override bool Execute()
        {
            // Both filters are required. Without them, the command cannot locate or restore the
            // slot.
            if ( this.mOldFilter == null)
                return false;
            if ( this.mNewFilter == null)
                return false;
            // Only the first matching slot is replaced. Undo then looks up the new filter, so it
            // relies on that filter being found again.
            int tmpIndex = this.mParent.IndexOf(this.mOldFilter);
	
            if (tmpIndex < 0) // this may happen since diag layer containers are checked for all elements they refer to but not for all other
            {
                return false;
            }
            this.mParent[tmpIndex] = this.mNewFilter;
	
            return true;
        }

        public override bool Undo()
        {
            if ( this.mOldFilter == null)
                return false;
            if ( this.mNewFilter == null)
                return false;
            int tmpIndex = this.mParent.IndexOf(this.mNewFilter);

            if (tmpIndex < 0) // this may happen since diag layer containers are checked for all elements they refer to but not for all other
            {
                return false;
            }
            this.mParent[tmpIndex] = this.mOldFilter;
	
            return true;
        }

        public override void InitializeCommandName()
        {
            this.CommandName = @"Changing of Filter";
        }

        public override void InitializeComment()
        {
            this.Comment = string.Empty;
        }
    }
}
