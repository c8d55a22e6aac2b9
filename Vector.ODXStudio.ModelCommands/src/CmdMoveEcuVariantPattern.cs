/*
 * Swaps one ECU variant pattern with its neighbour in its collection as an undoable command. The
 * direction is fixed at construction. Execute swaps that way and Undo swaps the opposite way, and
 * each time the item is found again by IndexOf, so both follow its current position. Each swap
 * returns false and changes nothing when the collection or item is null, or when the item has no
 * neighbour on that side.
 */
using System;
using System.Linq;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;
using Vector.ODXStudio.ODXHelpers;

namespace Vector.ODXStudio.ModelCommands
{
	public class CmdMoveEcuVariantPattern : Command
	{
        private readonly bool mMoveUp;
		private readonly VEcuVariantPattern mEcuVariantPattern;
		private readonly VEcuVariantPatternCollection mEcuVariantPatternCollection;

        public CmdMoveEcuVariantPattern(VEcuVariantPatternCollection iEcuVariantPatternCollection, VEcuVariantPattern iEcuVariantPattern, bool iMoveUp, ModelCategory iImpacts)
            : base(iEcuVariantPatternCollection, iImpacts)
        {
            mEcuVariantPatternCollection = iEcuVariantPatternCollection;
            mEcuVariantPattern = iEcuVariantPattern;
            mMoveUp = iMoveUp;
            InitializeComment();
        }


        public override bool Execute()
        {
            if (mMoveUp == false)
            {
                return MoveDown();
            }
            else
            {
                return MoveUp();
            }
        }

        /// <summary>
        /// After a successful Execute the item is one step from where it began, so the opposite
        /// swap puts both elements back.
        /// </summary>
        public override bool Undo()
        {
            if (mMoveUp == false)
            {
                return MoveUp();
            }
            else
            {
                return MoveDown();
            }
        }

        public override void InitializeCommandName()
        {
            CommandName = mMoveUp ? "Move Up" : "Move Down";
        }

        public override void InitializeComment()
        {
            Comment = "ECU Variant Pattern";
        }


        private bool MoveUp()
        {
            if (mEcuVariantPatternCollection == null) return false;
            if (mEcuVariantPattern == null) return false;

            int lIndex = mEcuVariantPatternCollection.IndexOf(mEcuVariantPattern);
            // Index 0 has nothing above it, and a negative index is refused as well.
            if (lIndex <= 0) return false;
            // The neighbour is kept in a local because the next assignment briefly places the
            // pattern in both slots. The second assignment moves the neighbour into the freed
            // slot.
            VEcuVariantPattern lPrevPattern = mEcuVariantPatternCollection[lIndex - 1];

            mEcuVariantPatternCollection[lIndex - 1] = mEcuVariantPattern;
            mEcuVariantPatternCollection[lIndex] = lPrevPattern;
            return true;
        }

        private bool MoveDown()
        {
            if (mEcuVariantPatternCollection == null) return false;
            if (mEcuVariantPattern == null) return false;

            int lIndex = mEcuVariantPatternCollection.IndexOf(mEcuVariantPattern);
            // Count()-2 is the last index that still has a successor. With 5 items, index 3 swaps
            // with 4 and index 4 is refused; a single-item list refuses index 0.
            if ((lIndex < 0) || (lIndex > mEcuVariantPatternCollection.Count()-2)) return false;
            VEcuVariantPattern lNextPattern = mEcuVariantPatternCollection[lIndex + 1];

            mEcuVariantPatternCollection[lIndex] = lNextPattern;
            mEcuVariantPatternCollection[lIndex + 1] = mEcuVariantPattern;
            return true;
        }
	}
}
