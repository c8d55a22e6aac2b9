using System;

using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    /// <summary>
    /// Undoable command that replaces one funct class link in its collection, keeping the slot
    /// position.
    /// </summary>
    public class CmdSetFunctClassLink : Command
    {
        private readonly VFunctClassLinkCollection mParent;
        private readonly VFunctClassLink mOldFunctClassLink;
        private readonly VFunctClassLink mNewFunctClassLink;
        public CmdSetFunctClassLink(VFunctClassLinkCollection iParent, VFunctClassLink iNewFunctClassLink, VFunctClassLink iOldFunctClassLink, ModelCategory iImpacts)
            :base(iParent, iImpacts)
        {
            this.mParent = iParent;
            this.mNewFunctClassLink = iNewFunctClassLink;
            this.mOldFunctClassLink = iOldFunctClassLink;
            // The comment is always empty, so it can be built before Execute.
            this.InitializeComment();
        }
        public override bool Execute()
        {
            // Both links are required, because Undo locates the slot by the new link.
            if (this.mOldFunctClassLink == null)
                return false;
            if (this.mNewFunctClassLink == null)
                return false;
            // Only the first matching entry is replaced. Execute fails when the old link is
            // absent.
            int tmpIndex = this.mParent.IndexOf(this.mOldFunctClassLink);
	
            if (tmpIndex < 0) // this may happen since diag layer containers are checked for all elements they refer to but not for all other
            {
                return false;
            }
            this.mParent[tmpIndex] = this.mNewFunctClassLink;
	
            return true;
        }

        public override bool Undo()
        {
            if (this.mOldFunctClassLink == null)
                return false;
            if (this.mNewFunctClassLink == null)
                return false;
            int tmpIndex = this.mParent.IndexOf(this.mNewFunctClassLink);
	
            if (tmpIndex < 0) // this may happen since diag layer containers are checked for all elements they refer to but not for all other
            {
                return false;
            }
            this.mParent[tmpIndex] = this.mOldFunctClassLink;
	
            return true;
        }

        public override void InitializeCommandName()
        {
            this.CommandName = @"Changing a FunctClass Link";
        }

        public override void InitializeComment()
        {
            this.Comment = string.Empty;
        }
    }
}
