/*
 * Moves a compu scale one slot up or down within its collection, and swaps it back on undo. The
 * direction is fixed when the command is built. Execute applies that move, and Undo applies the
 * opposite one from wherever the scale currently sits. Each move returns false and leaves the
 * collection unchanged if the collection or the scale is null, or if the scale is already first
 * when moving up or last when moving down.
 */
using System;
using System.Linq;

using Vector.ODXStudio.Patterns;
using Vector.ODXStudio.ODXHelpers;

using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    public class CmdMoveCompuScale : Command
    {
        private readonly bool mMoveUp;

        private readonly VCompuScale mCompuScale;
        private readonly VCompuScaleCollection mCompuScaleCollection;

        #region ctor
        public CmdMoveCompuScale(VCompuScaleCollection iCompuScaleCollection, VCompuScale iCompuScale, bool iMoveUp, ModelCategory iImpacts)
            : base(iCompuScaleCollection, iImpacts)
        {
            mCompuScaleCollection = iCompuScaleCollection;
            mCompuScale = iCompuScale;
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
            // Undo relies on the scale's current index, so it reverses Execute only if the order
            // is unchanged since then.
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
            Comment = "CompuScale";
        }
        #endregion

        #region internals
        private bool MoveUp()
        {
            if (mCompuScaleCollection == null) return false;
            if (mCompuScale == null) return false;

            int lIndex = mCompuScaleCollection.IndexOf(mCompuScale);

            // Index 0 and negative indices are rejected, since there is no slot above the first
            // element.
            if (lIndex <= 0) return false;

            // The neighbour is saved before the overwrite so that the two entries trade places;
            // index 2 in [S0, S1, S2] gives [S0, S2, S1].
            VCompuScale lExchangedCompuScale = mCompuScaleCollection[lIndex - 1];

            mCompuScaleCollection[lIndex - 1] = mCompuScale;
            mCompuScaleCollection[lIndex] = lExchangedCompuScale;

            return true;
        }

        private bool MoveDown()
        {
            if (mCompuScaleCollection == null) return false;
            if (mCompuScale == null) return false;

            int lIndex = mCompuScaleCollection.IndexOf(mCompuScale);

            // Rejects the last index: in a two-element collection only index 0 passes, since 1 is
            // greater than 0.
            if ((lIndex < 0) || (lIndex > mCompuScaleCollection.Count() - 2)) return false;

            VCompuScale lExchangedCompuScale = mCompuScaleCollection[lIndex + 1];

            mCompuScaleCollection[lIndex] = lExchangedCompuScale;
            mCompuScaleCollection[lIndex + 1] = mCompuScale;

            return true;
        }
        #endregion internals
    }
}
