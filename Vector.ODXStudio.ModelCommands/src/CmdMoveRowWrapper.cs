/*
 * Moves one table row wrapper up or down by one place in its collection as an undoable command.
 * The fixed direction decides whether Execute swaps the row with the row above or the row below,
 * and Undo performs the opposite swap. Each helper looks the row up by IndexOf when called. Each
 * returns false without changing anything if the collection or row is null or no neighbour exists
 * on that side.
 */
using System;
using System.Linq;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;
using Vector.ODXStudio.ODXHelpers;

namespace Vector.ODXStudio.ModelCommands
{
	public class CmdMoveRowWrapper : Command
	{
        private readonly bool mMoveUp;
		private readonly IRowWrapper mRowWrapper;
		private readonly VRowWrapperCollection mRowWrapperCollection;

        public CmdMoveRowWrapper(VRowWrapperCollection iRowWrapperCollection, IRowWrapper iRowWrapper, bool iMoveUp, ModelCategory iImpacts)
            : base(iRowWrapperCollection, iImpacts)
        {
            mRowWrapperCollection = iRowWrapperCollection;
            mRowWrapper = iRowWrapper;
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
        /// One opposite swap reverses a successful Execute, since the row then sits one step from
        /// its starting index.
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
            Comment = "Table Row";
        }


        private bool MoveUp()
        {
            if (mRowWrapperCollection == null) return false;
            if (mRowWrapper == null) return false;

            int lIndex = mRowWrapperCollection.IndexOf(mRowWrapper);
            // Rows at index 0 or at a negative index cannot move up.
            if (lIndex <= 0) return false;
            IRowWrapper lPrevRowWrapper = mRowWrapperCollection[lIndex - 1];

            // The row above is kept in the local, so it survives while the moved row briefly fills
            // both slots.
            mRowWrapperCollection[lIndex - 1] = mRowWrapper;
            mRowWrapperCollection[lIndex] = lPrevRowWrapper;
            return true;
        }

        private bool MoveDown()
        {
            if (mRowWrapperCollection == null) return false;
            if (mRowWrapper == null) return false;

            int lIndex = mRowWrapperCollection.IndexOf(mRowWrapper);
            // Only rows up to index Count()-2 have a row below. For 3 rows, row 1 swaps with row 2
            // and row 2 is refused.
            if ((lIndex < 0) || (lIndex > mRowWrapperCollection.Count() - 2)) return false;
            IRowWrapper lNextRowWrapper = mRowWrapperCollection[lIndex + 1];

            mRowWrapperCollection[lIndex] = lNextRowWrapper;
            mRowWrapperCollection[lIndex + 1] = mRowWrapper;
            return true;
        }
	}
}
