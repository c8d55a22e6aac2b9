using System;

using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    /// <summary>
    /// Undoable command that replaces one flash class link in its collection, keeping the slot
    /// position.
    /// </summary>
    public class CmdSetFlashClassLink : Command
    {
        private readonly VFlashClassLinkCollection mParent;
        private readonly VFlashClassLink mOldFlashClassLink;
        private readonly VFlashClassLink mNewFlashClassLink;
        public CmdSetFlashClassLink(VFlashClassLinkCollection iParent, VFlashClassLink iNewFlashClassLink, VFlashClassLink iOldFlashClassLink, ModelCategory iImpacts)
            :base(iParent, iImpacts)
        {
            this.mParent = iParent;
            this.mNewFlashClassLink = iNewFlashClassLink;
            this.mOldFlashClassLink = iOldFlashClassLink;
            // The comment is always empty here, so building it in the constructor does not depend
            // on execution state.
            this.InitializeComment();
        }
        public override bool Execute()
        {
            // Both old and new links must be given, because Undo searches for the new link to put
            // the old one back.
            if (this.mOldFlashClassLink == null)
                return false;
            if (this.mNewFlashClassLink == null)
                return false;
            // Returns false and changes nothing if the old link is no longer in the collection.
            int tmpIndex = this.mParent.IndexOf(this.mOldFlashClassLink);
    
            if (tmpIndex < 0) // this may happen since diag layer containers are checked for all elements they refer to but not for all other
            {
                return false;
            }
            this.mParent[tmpIndex] = this.mNewFlashClassLink;

            return true;
        }

        public override bool Undo()
        {
            if (this.mOldFlashClassLink == null)
                return false;
            if (this.mNewFlashClassLink == null)
                return false;
            int tmpIndex = this.mParent.IndexOf(this.mNewFlashClassLink);
	
            if (tmpIndex < 0) // this may happen since diag layer containers are checked for all elements they refer to but not for all other
            {
                return false;
            }
            this.mParent[tmpIndex] = this.mOldFlashClassLink;
	
            return true;
        }

        public override void InitializeCommandName()
        {
            this.CommandName = @"Changing a FlashClass Link";
        }

        public override void InitializeComment()
        {
            this.Comment = string.Empty;
        }
    }
}
