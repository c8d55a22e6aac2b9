/*
 * Moves a group member one place up or down within its collection as an undoable command. The
 * constructor fixes the direction. Execute swaps the member with its neighbour in that direction,
 * and Undo swaps it back the opposite way. Both directions locate the member by IndexOf at call
 * time and return false, leaving the list as it was, when the collection or member is null or no
 * neighbour exists on that side.
 */
using System;
using System.Linq;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;
using Vector.ODXStudio.ODXHelpers;

namespace Vector.ODXStudio.ModelCommands
{
	public class CmdMoveGroupMember : Command
	{
        private readonly bool mMoveUp;
		private readonly VGroupMember mGroupMember;
		private readonly VGroupMemberCollection mGroupMemberCollection;

        public CmdMoveGroupMember(VGroupMemberCollection iGroupMemberCollection, VGroupMember iGroupMember, bool iMoveUp, ModelCategory iImpacts)
            : base(iGroupMemberCollection, iImpacts)
        {
            mGroupMemberCollection = iGroupMemberCollection;
            mGroupMember = iGroupMember;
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
        /// Undo calls the opposite helper; once Execute has succeeded, that single swap reverses
        /// it.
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
            Comment = "Group Member";
        }


        private bool MoveUp()
        {
            if (mGroupMemberCollection == null) return false;
            if (mGroupMember == null) return false;

            int lIndex = mGroupMemberCollection.IndexOf(mGroupMember);
            // A member at index 0 cannot go up, and a negative index is also rejected.
            if (lIndex <= 0) return false;
            VGroupMember lPrevGroupMember = mGroupMemberCollection[lIndex - 1];

            // These two writes form the swap. The saved neighbour makes it safe for the first
            // write to overwrite its slot.
            mGroupMemberCollection[lIndex - 1] = mGroupMember;
            mGroupMemberCollection[lIndex] = lPrevGroupMember;
            return true;
        }

        private bool MoveDown()
        {
            if (mGroupMemberCollection == null) return false;
            if (mGroupMember == null) return false;

            int lIndex = mGroupMemberCollection.IndexOf(mGroupMember);
            // The guard keeps lIndex + 1 inside the list. For 4 members, the highest index allowed
            // is 2, which swaps with 3.
            if ((lIndex < 0) || (lIndex > mGroupMemberCollection.Count() - 2)) return false;
            VGroupMember lNextGroupMember = mGroupMemberCollection[lIndex + 1];

            mGroupMemberCollection[lIndex] = lNextGroupMember;
            mGroupMemberCollection[lIndex + 1] = mGroupMember;
            return true;
        }
	}
}
