/*
 * Undoable command that swaps one entry of a VHierarchyElementLinkCollection in place, keeping its
 * position. Execute finds the old link and overwrites that slot with the new one. Undo finds the
 * new link and puts the old one back. Both links come from the caller, so the empty comment can be
 * set in the constructor.
 */
using System;

using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    public class CmdSetHierarchyElementLink : Command
    {
        readonly VHierarchyElementLinkCollection mParent;
        readonly VHierarchyElementLink mOldHierarchyElementLink;
        readonly VHierarchyElementLink mNewHierarchyElementLink;
        public CmdSetHierarchyElementLink(VHierarchyElementLinkCollection iParent, VHierarchyElementLink iNewHierarchyElementLink, VHierarchyElementLink iOldHierarchyElementLink, ModelCategory iImpacts)
            :base(iParent, iImpacts)
        {
            this.mParent = iParent;
            this.mNewHierarchyElementLink = iNewHierarchyElementLink;
            this.mOldHierarchyElementLink = iOldHierarchyElementLink;
            this.InitializeComment();
        }

        public override bool Execute()
        {
            // Both links must be non-null in Execute and in Undo; otherwise nothing changes and
            // false is returned.
            if (this.mOldHierarchyElementLink == null)
                return false;
            if (this.mNewHierarchyElementLink == null)
                return false;
            // The index is looked up on each call rather than stored, so Execute and Undo each
            // find the link wherever it currently sits.
            int tmpIndex = this.mParent.IndexOf(this.mOldHierarchyElementLink);

            if (tmpIndex < 0) // this may happen since diag layer containers are checked for all elements they refer to but not for all other
            {
                return false;
            }
            this.mParent[tmpIndex] = this.mNewHierarchyElementLink;

            return true;
        }

        public override bool Undo()
        {
            if (this.mOldHierarchyElementLink == null)
                return false;
            if (this.mNewHierarchyElementLink == null)
                return false;
            // Undo searches for the new link because after Execute it occupies the slot the old
            // one had.
            int tmpIndex = this.mParent.IndexOf(this.mNewHierarchyElementLink);
	
            if (tmpIndex < 0) // this may happen since diag layer containers are checked for all elements they refer to but not for all other
            {
                return false;
            }
            this.mParent[tmpIndex] = this.mOldHierarchyElementLink;
	
            return true;
        }

        public override void InitializeCommandName()
        {
            this.CommandName = @"Changing a LayerRef";
        }

        public override void InitializeComment()
        {
            this.Comment = string.Empty;
        }
    }
}
