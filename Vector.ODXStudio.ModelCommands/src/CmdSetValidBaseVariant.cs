/*
 * Undoable command that swaps one entry of a VValidBaseVariantCollection for another in place. The
 * caller passes both the entry to replace and its replacement. Execute finds the old entry with
 * IndexOf and writes the new one at that index, and Undo finds the new entry and puts the old one
 * back, so the entry keeps its position. Missing entries or a failed lookup make either method
 * return false without changing anything.
 */
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    /// <summary>
    /// Summary description for CmdSetValidBaseVariant.
    /// </summary>
    public class CmdSetValidBaseVariant : Command
    {
        public CmdSetValidBaseVariant(VValidBaseVariantCollection iParent, VValidBaseVariant iNewValidBaseVariant, VValidBaseVariant iOldValidBaseVariant, ModelCategory iImpacts)
            : base(iParent, iImpacts)
        {
            mParent = iParent;
            mNewValidBaseVariant = iNewValidBaseVariant;
            mOldValidBaseVariant = iOldValidBaseVariant;

            InitializeComment();
        }

        public override bool Execute()
        {
            if (mOldValidBaseVariant == null)
            {
                return false;
            }
            if (mNewValidBaseVariant == null)
            {
                return false;
            }
            // The index is looked up on each run rather than stored, so the swap lands wherever
            // the entry currently sits.
            int lIndex = mParent.IndexOf(mOldValidBaseVariant);

            // A negative index means the old entry is no longer in the collection.
            if (lIndex < 0)
            {
                return false;
            }

            mParent[lIndex] = mNewValidBaseVariant;

            return true;
        }

        public override bool Undo()
        {
            if (mOldValidBaseVariant == null)
            {
                return false;
            }
            if (mNewValidBaseVariant == null)
            {
                return false;
            }
            // Searches for the entry that Execute placed. If it is gone, the undo fails with
            // false.
            int lIndex = mParent.IndexOf(mNewValidBaseVariant);

            if (lIndex < 0)
            {
                return false;
            }

            mParent[lIndex] = mOldValidBaseVariant;

            return true;
        }

        public override void InitializeCommandName()
        {
            CommandName = "Changing of ValidBaseVariant";
        }

        public override void InitializeComment()
        {
            Comment = string.Empty;
        }

        private VValidBaseVariant mOldValidBaseVariant;
        private readonly VValidBaseVariant mNewValidBaseVariant;
        private readonly VValidBaseVariantCollection mParent;
    }
}
