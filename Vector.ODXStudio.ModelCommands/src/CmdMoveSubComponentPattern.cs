/*
 * Swaps a subcomponent pattern with the pattern above or below it in its collection as an undoable
 * command. The direction is chosen when the command is built. Execute applies it and Undo applies
 * the opposite. Each helper looks up the pattern's index when it runs, so neither keeps a stale
 * position. A null collection or pattern, or a pattern at the edge in the requested direction,
 * makes the helper return false without a change.
 */
using System;
using System.Linq;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;
using Vector.ODXStudio.ODXHelpers;

namespace Vector.ODXStudio.ModelCommands
{
	public class CmdMoveSubComponentPattern : Command
	{
        private readonly bool mMoveUp;
		private readonly VSubComponentPattern mSubComponentPattern;
		private readonly VSubComponentPatternCollection mSubComponentPatternCollection;

        public CmdMoveSubComponentPattern(VSubComponentPatternCollection iSubComponentPatternCollection, VSubComponentPattern iSubComponentPattern, bool iMoveUp, ModelCategory iImpacts)
            : base(iSubComponentPatternCollection, iImpacts)
        {
            mSubComponentPatternCollection = iSubComponentPatternCollection;
            mSubComponentPattern = iSubComponentPattern;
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
        /// After Execute succeeds, the pattern is one step from its start, and this reverse swap
        /// puts it back.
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
            Comment = "SubComponent Pattern";
        }


        private bool MoveUp()
        {
            if (mSubComponentPatternCollection == null) return false;
            if (mSubComponentPattern == null) return false;

            int lIndex = mSubComponentPatternCollection.IndexOf(mSubComponentPattern);
            // Patterns at index 0 cannot move up, and a negative index is also refused.
            if (lIndex <= 0) return false;
            VSubComponentPattern lPrevPattern = mSubComponentPatternCollection[lIndex - 1];

            // The local keeps the earlier pattern, so nothing is lost while the moved pattern
            // occupies both indexes for a moment.
            mSubComponentPatternCollection[lIndex - 1] = mSubComponentPattern;
            mSubComponentPatternCollection[lIndex] = lPrevPattern;
            return true;
        }

        private bool MoveDown()
        {
            if (mSubComponentPatternCollection == null) return false;
            if (mSubComponentPattern == null) return false;

            int lIndex = mSubComponentPatternCollection.IndexOf(mSubComponentPattern);
            // Count()-2 is the last index with a following pattern. For 3 patterns, index 1 swaps
            // with 2 and index 2 is refused.
            if ((lIndex < 0) || (lIndex > mSubComponentPatternCollection.Count()-2)) return false;
            VSubComponentPattern lNextPattern = mSubComponentPatternCollection[lIndex + 1];

            mSubComponentPatternCollection[lIndex] = lNextPattern;
            mSubComponentPatternCollection[lIndex + 1] = mSubComponentPattern;
            return true;
        }
	}
}
