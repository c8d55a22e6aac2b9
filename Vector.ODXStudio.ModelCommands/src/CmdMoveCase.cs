/*
 * Moves a mux case one slot up or down in its case collection, and swaps it back on undo. The
 * direction is fixed at construction. Execute runs that move, and Undo runs the opposite one from
 * the case's current index. Each move returns false and changes nothing if the collection or the
 * case is null, or if the case sits at the edge in the chosen direction.
 */
using System;
using System.Linq;

using Vector.ODXStudio.Patterns;
using Vector.ODXStudio.ODXHelpers;

using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    public class CmdMoveCase : Command
    {
        private readonly bool mMoveUp;

        private readonly VCase mCase;
        private readonly VCaseCollection mCaseCollection;

        #region ctor
        public CmdMoveCase(VCaseCollection iCaseCollection, VCase iCase, bool iMoveUp, ModelCategory iImpacts)
            : base(iCaseCollection, iImpacts)
        {
            mCaseCollection = iCaseCollection;
            mCase = iCase;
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
            // Undo finds the case by its current index, so it reverses Execute only if the order
            // has not changed since then.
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
            Comment = "Mux Case";
        }
        #endregion internals

        #region internals
        private bool MoveUp()
        {
            if (mCaseCollection == null) return false;
            if (mCase == null) return false;

            int lIndex = mCaseCollection.IndexOf(mCase);

            // Index 0 has nothing above it, and a negative index is rejected as well.
            if (lIndex <= 0) return false;

            // The neighbour is kept before its slot is overwritten; moving C up in [A, B, C] gives
            // [A, C, B].
            VCase lExchangedCase = mCaseCollection[lIndex - 1];

            mCaseCollection[lIndex - 1] = mCase;
            mCaseCollection[lIndex] = lExchangedCase;

            return true;
        }

        private bool MoveDown()
        {
            if (mCaseCollection == null) return false;
            if (mCase == null) return false;

            int lIndex = mCaseCollection.IndexOf(mCase);

            // Rejects the last index: with 4 cases, any index above 2 fails, so only indices 0 to
            // 2 can move down.
            if ((lIndex < 0) || (lIndex > mCaseCollection.Count() - 2)) return false;

            VCase lExchangedCase = mCaseCollection[lIndex + 1];

            mCaseCollection[lIndex] = lExchangedCase;
            mCaseCollection[lIndex + 1] = mCase;

            return true;
        }
        #endregion internals
    }
}
