/*
 * Reorders one matching base variant parameter in its collection by exchanging it with an adjacent
 * entry, as an undoable command. The move direction is chosen once in the constructor. Execute
 * follows it and Undo goes the opposite way, and both relocate the parameter by IndexOf instead of
 * keeping a stored index. That is why a redo after an undo acts on the parameter's current place.
 * Either move returns false and leaves the collection unchanged when the collection or parameter
 * is null, or when the parameter is first for an upward move or last for a downward one.
 */
using System;
using System.Linq;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;
using Vector.ODXStudio.ODXHelpers;

namespace Vector.ODXStudio.ModelCommands
{
	public class CmdMoveMatchingBaseVariantParameter : Command
	{
        private readonly bool mMoveUp;
		private readonly VMatchingBaseVariantParameter mMatchingBaseVariantParameter;
		private readonly VMatchingBaseVariantParameterCollection mMatchingBaseVariantParameterCollection;

        public CmdMoveMatchingBaseVariantParameter(VMatchingBaseVariantParameterCollection iMatchingBaseVariantParameterCollection, VMatchingBaseVariantParameter iMatchingBaseVariantParameter, bool iMoveUp, ModelCategory iImpacts)
            : base(iMatchingBaseVariantParameterCollection, iImpacts)
        {
            mMatchingBaseVariantParameterCollection = iMatchingBaseVariantParameterCollection;
            mMatchingBaseVariantParameter = iMatchingBaseVariantParameter;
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
        /// A successful Execute leaves the parameter one step away from its start, so swapping the
        /// other way restores both entries.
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
            // The command name follows the fixed direction and does not depend on the collection.
            CommandName = mMoveUp ? "Move Up" : "Move Down";
        }

        public override void InitializeComment()
        {
            Comment = "Matching Base Variant Parameter";
        }


        private bool MoveUp()
        {
            if (mMatchingBaseVariantParameterCollection == null) return false;
            if (mMatchingBaseVariantParameter == null) return false;

            int lIndex = mMatchingBaseVariantParameterCollection.IndexOf(mMatchingBaseVariantParameter);
            // There is no predecessor at index 0, and a negative index cannot be swapped, so both
            // stop here.
            if (lIndex <= 0) return false;
            VMatchingBaseVariantParameter lPrevMatchingBaseVariantParameter = mMatchingBaseVariantParameterCollection[lIndex - 1];

            // The neighbour is already held in a local. For a short time the parameter is stored
            // at both indexes until the next line writes the neighbour into the old slot.
            mMatchingBaseVariantParameterCollection[lIndex - 1] = mMatchingBaseVariantParameter;
            mMatchingBaseVariantParameterCollection[lIndex] = lPrevMatchingBaseVariantParameter;
            return true;
        }

        private bool MoveDown()
        {
            if (mMatchingBaseVariantParameterCollection == null) return false;
            if (mMatchingBaseVariantParameter == null) return false;

            int lIndex = mMatchingBaseVariantParameterCollection.IndexOf(mMatchingBaseVariantParameter);
            // Count()-2 is the largest index with a successor. In a collection of 2, index 0 swaps
            // with 1 and index 1 is refused.
            if ((lIndex < 0) || (lIndex > mMatchingBaseVariantParameterCollection.Count() - 2)) return false;
            VMatchingBaseVariantParameter lNextMatchingBaseVariantParameter = mMatchingBaseVariantParameterCollection[lIndex + 1];

            mMatchingBaseVariantParameterCollection[lIndex] = lNextMatchingBaseVariantParameter;
            mMatchingBaseVariantParameterCollection[lIndex + 1] = mMatchingBaseVariantParameter;
            return true;
        }
	}
}
