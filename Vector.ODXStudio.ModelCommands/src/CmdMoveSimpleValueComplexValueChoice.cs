/*
 * Reorders one value entry, which is either a simple or a complex value, by swapping it with an
 * adjacent entry as an undoable command. The constructor records the direction and sets the
 * command name and a comment describing the entry. Execute swaps in the chosen direction and Undo
 * in the reverse one, re-finding the entry through IndexOf on each call so both follow where it
 * currently is. The swap returns false and changes nothing if the collection or entry is null or
 * the entry has no neighbour in that direction.
 */
using System;
using System.Linq;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;
using Vector.ODXStudio.ODXHelpers;

namespace Vector.ODXStudio.ModelCommands
{
    public class CmdMoveSimpleValueComplexValueChoice : Command
    {
        private readonly bool mMoveUp;
        private readonly ISimpleValueComplexValueChoice mSimpleValueComplexValueChoice;
        private readonly VSimpleValueComplexValueChoiceCollection mSimpleValueComplexValueChoiceCollection;

        public CmdMoveSimpleValueComplexValueChoice(VSimpleValueComplexValueChoiceCollection iSimpleValueComplexValueChoiceCollection, ISimpleValueComplexValueChoice iSimpleValueComplexValueChoice, bool iMoveUp, ModelCategory iImpacts)
            : base(iSimpleValueComplexValueChoiceCollection, iImpacts)
        {
            mSimpleValueComplexValueChoiceCollection = iSimpleValueComplexValueChoiceCollection;
            mSimpleValueComplexValueChoice = iSimpleValueComplexValueChoice;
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
        /// A successful Execute shifts the entry by exactly one place, so the opposite swap
        /// restores the earlier order.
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
            // Simple values show their base member in quotes, so if GetBaseMember yields 5 the
            // comment is "Simple Value '5'". Every other entry is labelled "Complex Value".
            Comment = mSimpleValueComplexValueChoice.IsSimpleValue() ? "Simple Value '" + mSimpleValueComplexValueChoice.GetAsSimpleValue().GetBaseMember() + "'" : "Complex Value";
        }


        private bool MoveUp()
        {
            if (mSimpleValueComplexValueChoiceCollection == null) return false;
            if (mSimpleValueComplexValueChoice == null) return false;

            int lIndex = mSimpleValueComplexValueChoiceCollection.IndexOf(mSimpleValueComplexValueChoice);
            // An entry at index 0 has nothing above it, and a negative index is refused as well.
            if (lIndex <= 0) return false;
            ISimpleValueComplexValueChoice lPrevSimpleValueComplexValueChoice = mSimpleValueComplexValueChoiceCollection[lIndex - 1];

            // The previous entry is held in the local, because this write leaves the moved entry
            // in both slots until the next line.
            mSimpleValueComplexValueChoiceCollection[lIndex - 1] = mSimpleValueComplexValueChoice;
            mSimpleValueComplexValueChoiceCollection[lIndex] = lPrevSimpleValueComplexValueChoice;
            return true;
        }

        private bool MoveDown()
        {
            if (mSimpleValueComplexValueChoiceCollection == null) return false;
            if (mSimpleValueComplexValueChoice == null) return false;

            int lIndex = mSimpleValueComplexValueChoiceCollection.IndexOf(mSimpleValueComplexValueChoice);
            // The bound keeps lIndex + 1 inside the collection. With 5 entries, index 3 swaps with
            // 4 and index 4 is rejected.
            if ((lIndex < 0) || (lIndex > mSimpleValueComplexValueChoiceCollection.Count() - 2)) return false;
            ISimpleValueComplexValueChoice lNextSimpleValueComplexValueChoice = mSimpleValueComplexValueChoiceCollection[lIndex + 1];

            mSimpleValueComplexValueChoiceCollection[lIndex] = lNextSimpleValueComplexValueChoice;
            mSimpleValueComplexValueChoiceCollection[lIndex + 1] = mSimpleValueComplexValueChoice;
            return true;
        }
    }
}
