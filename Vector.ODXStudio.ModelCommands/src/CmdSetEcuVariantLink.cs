/*
 * Undoable command that replaces one ECU variant link with another at the same position in an ECU
 * variant link collection. Both links are given to the constructor, so nothing is captured during
 * Execute. Execute overwrites the slot of the old link with the new one, and Undo finds the new
 * link and puts the old one back, keeping the item's position. A null link or a link not found
 * makes either method return false without changes.
 */
using System;

using Vector.ODXStudio.ODXHelpers;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    public class CmdSetEcuVariantLink : Command
    {
        /// <summary>
        /// Readonly because the caller supplies the old link; it is not read from the collection.
        /// </summary>
        private readonly VEcuVariantLink mOldEcuVariantLink;
        private readonly VEcuVariantLink mNewEcuVariantLink;
        private readonly VEcuVariantLinkCollection mParent;

        public CmdSetEcuVariantLink(VEcuVariantLinkCollection iParent, VEcuVariantLink iNewEcuVariantLink, VEcuVariantLink iOldEcuVariantLink, ModelCategory iImpacts)
            : base(iParent, iImpacts)
        {
            mParent = iParent;
            mNewEcuVariantLink = iNewEcuVariantLink;
            mOldEcuVariantLink = iOldEcuVariantLink;

            InitializeComment();
        }

        public override bool Execute()
        {
            if (mOldEcuVariantLink == null) return false;
            if (mNewEcuVariantLink == null) return false;
            // Example: collection [A, B, C] with old B and new D gives index 1 and then [A, D, C];
            // Undo finds D at 1 and restores [A, B, C].
            int theIndex = mParent.IndexOf(mOldEcuVariantLink);
            if (theIndex < 0) return false;

            mParent[theIndex] = mNewEcuVariantLink;
            return true;
        }

        public override bool Undo()
        {
            if (mOldEcuVariantLink == null) return false;
            if (mNewEcuVariantLink == null) return false;
            int theIndex = mParent.IndexOf(mNewEcuVariantLink);
            // Fails when the new link has been removed from the collection since Execute.
            if (theIndex < 0) return false;

            mParent[theIndex] = mOldEcuVariantLink;
            return true;
        }

        public override void InitializeCommandName()
        {
            CommandName = "Changing of EcuVariantLink";
        }

        public override void InitializeComment()
        {
            Comment = string.Empty;
        }
    }
}
