/*
 * Swaps one environment data link with the entry above or below it as an undoable command. The
 * direction comes from the constructor. Execute moves that way and Undo moves the other way,
 * looking the link up by IndexOf each time. A null collection or link, or a link already at the
 * edge in that direction, makes the call return false without touching the list.
 */
using System;
using System.Linq;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;
using Vector.ODXStudio.ODXHelpers;

namespace Vector.ODXStudio.ModelCommands
{
	public class CmdMoveEnvDataLink : Command
	{
        private readonly bool mMoveUp;
		private readonly VEnvDataLink mEnvDataLink;
		private readonly VEnvDataLinkCollection mEnvDataLinkCollection;

		public CmdMoveEnvDataLink(VEnvDataLinkCollection iEnvDataLinkCollection, VEnvDataLink iEnvDataLink, bool iMoveUp, ModelCategory iImpacts)
			: base(iEnvDataLinkCollection, iImpacts)
		{
			mEnvDataLinkCollection = iEnvDataLinkCollection;
			mEnvDataLink = iEnvDataLink;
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
        /// Reversing the direction undoes a successful Execute, because the link then sits one step
        /// from its starting slot.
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
            Comment = "EnvData";
        }


        private bool MoveUp()
        {
            if (mEnvDataLinkCollection == null) return false;
            if (mEnvDataLink == null) return false;

            int lIndex = mEnvDataLinkCollection.IndexOf(mEnvDataLink);
            // Refuses index 0, which has no predecessor, and any negative index.
            if (lIndex <= 0) return false;
            VEnvDataLink lPrevProgCode = mEnvDataLinkCollection[lIndex - 1];

            // The previous entry was saved in a local first. Until the next line runs, the moved
            // link occupies both slots.
            mEnvDataLinkCollection[lIndex - 1] = mEnvDataLink;
            mEnvDataLinkCollection[lIndex] = lPrevProgCode;
            return true;
        }

        private bool MoveDown()
        {
            if (mEnvDataLinkCollection == null) return false;
            if (mEnvDataLink == null) return false;

            int lIndex = mEnvDataLinkCollection.IndexOf(mEnvDataLink);
            // Only indexes up to Count()-2 have a next entry. In a list of 3, index 1 swaps with
            // 2, while index 2 and any negative index are refused.
            if ((lIndex < 0) || (lIndex > mEnvDataLinkCollection.Count() - 2)) return false;
            VEnvDataLink lNextProgCode = mEnvDataLinkCollection[lIndex + 1];

            mEnvDataLinkCollection[lIndex] = lNextProgCode;
            mEnvDataLinkCollection[lIndex + 1] = mEnvDataLink;
            return true;
        }
	}
}
