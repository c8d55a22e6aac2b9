/*
 * Exchanges a matching parameter with the entry before or after it in its collection as an
 * undoable command. The constructor picks the direction. Execute swaps in that direction and Undo
 * in the reverse direction, each time finding the parameter's current index through IndexOf. When
 * the collection or parameter is null, or there is nothing to swap with, the helpers return false
 * and the order stays as it was.
 */
using System;
using System.Linq;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;
using Vector.ODXStudio.ODXHelpers;

namespace Vector.ODXStudio.ModelCommands
{
	public class CmdMoveMatchingParameter : Command
	{
        private readonly bool mMoveUp;
		private readonly VMatchingParameter mMatchingParameter;
		private readonly VMatchingParameterCollection mMatchingParameterCollection;

        public CmdMoveMatchingParameter(VMatchingParameterCollection iMatchingParameterCollection, VMatchingParameter iMatchingParameter, bool iMoveUp, ModelCategory iImpacts)
            : base(iMatchingParameterCollection, iImpacts)
        {
            mMatchingParameterCollection = iMatchingParameterCollection;
            mMatchingParameter = iMatchingParameter;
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
        /// Because a successful Execute moves the parameter by exactly one place, the opposite swap
        /// returns the list to its earlier order.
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
            Comment = "Matching Parameter";
        }


        private bool MoveUp()
        {
            if (mMatchingParameterCollection == null) return false;
            if (mMatchingParameter == null) return false;

            int lIndex = mMatchingParameterCollection.IndexOf(mMatchingParameter);
            // The first entry cannot move up, and a negative index means there is no valid
            // position to swap from.
            if (lIndex <= 0) return false;
            VMatchingParameter lPrevMatchingParameter = mMatchingParameterCollection[lIndex - 1];

            // The saved neighbour prevents loss while the first write leaves the parameter in two
            // slots.
            mMatchingParameterCollection[lIndex - 1] = mMatchingParameter;
            mMatchingParameterCollection[lIndex] = lPrevMatchingParameter;
            return true;
        }

        private bool MoveDown()
        {
            if (mMatchingParameterCollection == null) return false;
            if (mMatchingParameter == null) return false;

            int lIndex = mMatchingParameterCollection.IndexOf(mMatchingParameter);
            // Keeps lIndex + 1 valid. With 6 entries, index 5 is refused and index 4 swaps with 5.
            if ((lIndex < 0) || (lIndex > mMatchingParameterCollection.Count() - 2)) return false;
            VMatchingParameter lNextMatchingParameter = mMatchingParameterCollection[lIndex + 1];

            mMatchingParameterCollection[lIndex] = lNextMatchingParameter;
            mMatchingParameterCollection[lIndex + 1] = mMatchingParameter;
            return true;
        }
	}
}
