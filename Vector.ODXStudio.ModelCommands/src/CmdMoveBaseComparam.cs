/*
 * Moves one comparam or complex comparam one slot up or down in its collection, and swaps it back
 * on undo. The direction is fixed at construction. Execute runs MoveUp or MoveDown according to
 * that direction, and Undo runs the other one, locating the element by its current index. Both
 * moves return false without changing anything when the collection or the element is null, or when
 * the element is already at the edge it would move past.
 */
using System;
using System.Linq;

using Vector.ODXStudio.Patterns;
using Vector.ODXStudio.ODXHelpers;

using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    public class CmdMoveBaseComparam : Command
    {
        /// <summary>
        /// True means Execute moves toward index 0; Undo uses the opposite direction.
        /// </summary>
        private readonly bool mMoveUp;

        private readonly IComparamComplexComparamChoice mComparamComplexComparamChoice;
        private readonly VComparamComplexComparamChoiceCollection mComparamComplexComparamChoiceCollection;

        #region ctor
        public CmdMoveBaseComparam(VComparamComplexComparamChoiceCollection iComparamComplexComparamChoiceCollection, IComparamComplexComparamChoice iComparamComplexComparamChoice, bool iMoveUp, ModelCategory iImpacts)
            : base(iComparamComplexComparamChoiceCollection, iImpacts)
        {
            mComparamComplexComparamChoiceCollection = iComparamComplexComparamChoiceCollection;
            mComparamComplexComparamChoice = iComparamComplexComparamChoice;
            mMoveUp = iMoveUp;
            InitializeComment();
        }
        #endregion

        #region Execute
        public override bool Execute()
        {
            return (mMoveUp ? MoveUp() : MoveDown());
        }
        #endregion

        #region Undo
        public override bool Undo()
        {
            // Undo works from the element's current position, so it restores the order only when
            // nothing else has moved it since Execute.
            return (mMoveUp ? MoveDown() : MoveUp());
        }
        #endregion

        #region internals
        public override void InitializeCommandName()
        {
            CommandName = (mMoveUp ? "Move Up" : "Move Down");
        }

        public override void InitializeComment()
        {
            // The label depends on which kind of choice the element is, so the user sees whether a
            // plain or a complex comparam was moved.
            if (mComparamComplexComparamChoice.IsComparam() == true)
            {
                Comment = "Comparam";
            }
            else
            {
                Comment = "Complex Comparam";
            }
        }
        #endregion internals

        #region internals
        private bool MoveUp()
        {
            if (mComparamComplexComparamChoiceCollection == null) return false;
            if (mComparamComplexComparamChoice == null) return false;

            int lIndex = mComparamComplexComparamChoiceCollection.IndexOf(mComparamComplexComparamChoice);

            // Rejects index 0, which has no slot above it, and any negative index.
            if (lIndex <= 0) return false;

            // The neighbour is saved first, because the next assignment overwrites its slot. For
            // example, moving B up in [A, B, C] finds index 1 and gives [B, A, C].
            IComparamComplexComparamChoice lExchangedComparamComplexComparamChoice = mComparamComplexComparamChoiceCollection[lIndex - 1];

            mComparamComplexComparamChoiceCollection[lIndex - 1] = mComparamComplexComparamChoice;
            mComparamComplexComparamChoiceCollection[lIndex] = lExchangedComparamComplexComparamChoice;

            return true;
        }

        private bool MoveDown()
        {
            if (mComparamComplexComparamChoiceCollection == null) return false;
            if (mComparamComplexComparamChoice == null) return false;

            int lIndex = mComparamComplexComparamChoiceCollection.IndexOf(mComparamComplexComparamChoice);

            // The last element cannot move down. With a count of 3, index 2 is greater than 1 and
            // is rejected, while index 0 passes and swaps with index 1.
            if ((lIndex < 0) || (lIndex > mComparamComplexComparamChoiceCollection.Count() - 2)) return false;

            IComparamComplexComparamChoice lExchangedComparamComplexComparamChoice = mComparamComplexComparamChoiceCollection[lIndex + 1];

            mComparamComplexComparamChoiceCollection[lIndex] = lExchangedComparamComplexComparamChoice;
            mComparamComplexComparamChoiceCollection[lIndex + 1] = mComparamComplexComparamChoice;

            return true;
        }
        #endregion internals
    }
}
