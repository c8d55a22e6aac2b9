/*
 * Moves one datablock link inside its collection as an undoable command, either to a given index
 * or one step up or down. The target index is fixed when the command is built. The starting index
 * is recorded only when Execute runs, so Undo and the comment text depend on a successful Execute
 * having happened first.
 */
using System;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;
using Vector.ODXStudio.ODXHelpers;

namespace Vector.ODXStudio.ModelCommands
{
	public class CmdMoveDatablockRef : Command
	{
        /// <summary>
        /// Position of the link before the move. It is filled in by Execute and read by Undo and
        /// InitializeComment, so it cannot be readonly.
        /// </summary>
        private int mOldIndex;
        private readonly int mNewIndex;
		private readonly VDatablockLink mDatablockLink;
		private readonly VDatablockLinkCollection mDatablockLinkCollection;

        public CmdMoveDatablockRef(VDatablockLinkCollection iDatablockLinkCollection, VDatablockLink iDatablockLink, int iNewIndex, ModelCategory iImpacts)
            : base(iDatablockLinkCollection, iImpacts)
        {
            mDatablockLinkCollection = iDatablockLinkCollection;
            mDatablockLink = iDatablockLink;
            mNewIndex = iNewIndex;
        }

        public CmdMoveDatablockRef(VDatablockLinkCollection iDatablockLinkCollection, VDatablockLink iDatablockLink, bool iMoveUp, ModelCategory iImpacts)
            : base(iDatablockLinkCollection, iImpacts)
        {
            mDatablockLinkCollection = iDatablockLinkCollection;
            mDatablockLink = iDatablockLink;
            mNewIndex = -1;
            
            if ((mDatablockLinkCollection != null) && (mDatablockLink != null))
            {
                // The neighbour index can fall outside the list. Moving up from index 0 gives -1,
                // and moving down from the last item gives Count; Execute rejects both.
                mNewIndex = iMoveUp ? mDatablockLinkCollection.IndexOf(mDatablockLink) - 1 : mDatablockLinkCollection.IndexOf(mDatablockLink) + 1;
            }
        }

        public override bool Execute()
        {
            if (mDatablockLinkCollection == null) return false;
            if (mDatablockLink == null) return false;
            // An index past the end of the list once the link is removed is refused.
            if (mNewIndex < 0) return false;
            if (mNewIndex >= mDatablockLinkCollection.Count()) return false;
            mOldIndex = mDatablockLinkCollection.IndexOf(mDatablockLink);
            if (mOldIndex < 0) return false;

            // Removing first shifts the later items down, so the insert leaves the link exactly at
            // mNewIndex. In [A,B,C,D], moving B from 1 to 3 gives [A,C,D] and then [A,C,D,B].
            mDatablockLinkCollection.RemoveAt(mOldIndex);
            mDatablockLinkCollection.Insert(mNewIndex, mDatablockLink);

            // The comment is set here, not in the constructor, because its wording needs
            // mOldIndex.
            InitializeComment();

            return true;
        }

        public override bool Undo()
        {
            if (mDatablockLinkCollection == null) return false;
            if (mDatablockLink == null) return false;
            if (mNewIndex < 0) return false;
            if (mOldIndex < 0) return false;

            // After Execute the link sits at mNewIndex, so taking it out there and reinserting it
            // at mOldIndex restores the old order.
            mDatablockLinkCollection.RemoveAt(mNewIndex);
            mDatablockLinkCollection.Insert(mOldIndex, mDatablockLink);
            return true;
        }

        public override void InitializeCommandName()
        {
            CommandName = "Move Datablock";
        }

        public override void InitializeComment()
        {
            // Words the move from the two indexes: 2 to 3 reads "Down", 2 to 1 reads "Up", and 0
            // to 4 reads "To Position 5", with positions counted from one.
            if (mNewIndex == mOldIndex + 1)
            {
                Comment = "Down";
                return ;
            }
            if (mNewIndex == mOldIndex - 1)
            {
                Comment = "Up";
                return ;
            }
            Comment = String.Format("To Position {0}", mNewIndex+1);
        }
	}
}
