/*
 * Moves one entry of a collection that holds either SDG or SD items up or down by a single place,
 * as an undoable command. The constructor sets the direction, the command name and a comment that
 * depends on which kind the entry is. Execute swaps in the chosen direction and Undo swaps back,
 * each locating the entry by IndexOf at call time. A null collection or entry, or an entry already
 * at the edge, makes the swap return false.
 */
using System;
using System.Linq;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;
using Vector.ODXStudio.ODXHelpers;

namespace Vector.ODXStudio.ModelCommands
{
    public class CmdMoveSdgSdChoice : Command
    {
        private readonly bool mMoveUp;
        private readonly ISdgSdChoice mSdgSdChoice;
        private readonly VSdgSdChoiceCollection mSdgSdChoiceCollection;

        public CmdMoveSdgSdChoice(VSdgSdChoiceCollection iSdgSdChoiceCollection, ISdgSdChoice iSdgSdChoice, bool iMoveUp, ModelCategory iImpacts)
            : base(iSdgSdChoiceCollection, iImpacts)
        {
            mSdgSdChoiceCollection = iSdgSdChoiceCollection;
            mSdgSdChoice = iSdgSdChoice;
            mMoveUp = iMoveUp;
            InitializeCommandName();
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
        /// Once Execute has succeeded, one swap in the other direction restores both entries.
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
            // IsSdg decides the label, so the comment reads "SDG" for that kind and "SD"
            // otherwise.
            Comment = mSdgSdChoice.IsSdg() ? "SDG" : "SD";
        }


        private bool MoveUp()
        {
            if (mSdgSdChoiceCollection == null) return false;
            if (mSdgSdChoice == null) return false;

            int lIndex = mSdgSdChoiceCollection.IndexOf(mSdgSdChoice);
            // The first entry cannot go higher, and a negative index is refused too.
            if (lIndex <= 0) return false;
            ISdgSdChoice lPrevSdgSdChoice = mSdgSdChoiceCollection[lIndex - 1];

            // The neighbour kept in the local is written back into the entry's old slot on the
            // next line.
            mSdgSdChoiceCollection[lIndex - 1] = mSdgSdChoice;
            mSdgSdChoiceCollection[lIndex] = lPrevSdgSdChoice;
            return true;
        }

        private bool MoveDown()
        {
            if (mSdgSdChoiceCollection == null) return false;
            if (mSdgSdChoice == null) return false;

            int lIndex = mSdgSdChoiceCollection.IndexOf(mSdgSdChoice);
            // The last valid index for moving down is Count()-2. A collection of 4 lets index 2
            // swap with 3 but refuses 3.
            if ((lIndex < 0) || (lIndex > mSdgSdChoiceCollection.Count() - 2)) return false;
            ISdgSdChoice lNextSdgSdChoice = mSdgSdChoiceCollection[lIndex + 1];

            mSdgSdChoiceCollection[lIndex] = lNextSdgSdChoice;
            mSdgSdChoiceCollection[lIndex + 1] = mSdgSdChoice;
            return true;
        }
    }
}
