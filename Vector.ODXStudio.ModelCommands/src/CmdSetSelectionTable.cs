/*
 * Swaps one selection-table link in a VTableLinkCollection for another at the same position, as an
 * undoable command. Execute finds the old link's index and writes the new link there; Undo finds
 * the new link and writes the old one back. Both return false without changes when either link is
 * null or the link being replaced is not in the collection.
 */
using System;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;
namespace Vector.ODXStudio.ModelCommands
{
    public class CmdSetSelectionTable : Command
    {
        private readonly VTableLinkCollection mParent;
        private readonly VTableLink mNewTableLink;
        private VTableLink mOldTableLink;

        public CmdSetSelectionTable(VTableLinkCollection iParent, VTableLink iNewTableLink,
                                    VTableLink iOldTableLink, ModelCategory iImpacts)
            : base(iParent, iImpacts)
        {
            mParent = iParent;
            mNewTableLink = iNewTableLink;
            mOldTableLink = iOldTableLink;

            InitializeComment();
        }

        public override bool Execute()
        {
            if (mOldTableLink == null)
            {
                return false;
            }
            if (mNewTableLink == null)
            {
                return false;
            }

            int rIndex = mParent.IndexOf(mOldTableLink);
            if (rIndex < 0)
            {
                return false;
            }
           
            // Writing through the indexer keeps the position. For example, with [x, old, y] the
            // index is 1, and the result is [x, new, y].
            mParent[rIndex] = mNewTableLink;

            return true;
        }

        public override bool Undo()
        {
            if (mOldTableLink == null)
            {
                return false;
            }
            if (mNewTableLink == null)
            {
                return false;
            }

            int rIndex = mParent.IndexOf(mNewTableLink);
            if (rIndex < 0)
            {
                return false;
            }
            // Undo depends on the new link still sitting in the collection. If it was moved out
            // after Execute, IndexOf returns -1 and nothing is restored.
            mParent[rIndex] = mOldTableLink;

            return true;
        }

        public override void InitializeCommandName()
        {
            base.CommandName = "Changing of SelectionTable";
        }

        public override void InitializeComment()
        {
            // The command name set in InitializeCommandName carries the whole description, so no
            // detail text is added.
            base.Comment = String.Empty;
        }
    }
}
