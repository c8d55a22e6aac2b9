/*
 * Swaps an SDG with its neighbour in its collection as an undoable command. The direction set in
 * the constructor drives Execute, and Undo uses the other direction. Both paths locate the SDG by
 * IndexOf when they run. The constructor fills in both the command name and the comment.
 */
using System;
using System.Linq;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;
using Vector.ODXStudio.ODXHelpers;

namespace Vector.ODXStudio.ModelCommands
{
	public class CmdMoveSdg : Command
	{
        private readonly bool mMoveUp;
		private readonly VSdg mSdg;
		private readonly VSdgCollection mSdgCollection;

        public CmdMoveSdg(VSdgCollection iSdgCollection, VSdg iSdg, bool iMoveUp, ModelCategory iImpacts)
            : base(iSdgCollection, iImpacts)
        {
            mSdgCollection = iSdgCollection;
            mSdg = iSdg;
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
        /// After a successful Execute the SDG is one place away, so moving it back the other way
        /// restores the order.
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
            Comment = "SDG";
        }


        private bool MoveUp()
        {
            if (mSdgCollection == null) return false;
            if (mSdg == null) return false;

            int lIndex = mSdgCollection.IndexOf(mSdg);
            // Index 0 is already at the top, and negative indexes are refused.
            if (lIndex <= 0) return false;
            VSdg lPrevSdg = mSdgCollection[lIndex - 1];

            // The earlier element is stored in the local before the first write duplicates the SDG
            // into its slot.
            mSdgCollection[lIndex - 1] = mSdg;
            mSdgCollection[lIndex] = lPrevSdg;
            return true;
        }

        private bool MoveDown()
        {
            if (mSdgCollection == null) return false;
            if (mSdg == null) return false;

            int lIndex = mSdgCollection.IndexOf(mSdg);
            // Keeps the successor index in range. With 2 SDGs, only index 0 can move down.
            if ((lIndex < 0) || (lIndex > mSdgCollection.Count()-2)) return false;
            VSdg lNextSdg = mSdgCollection[lIndex + 1];

            mSdgCollection[lIndex] = lNextSdg;
            mSdgCollection[lIndex + 1] = mSdg;
            return true;
        }
	}
}
