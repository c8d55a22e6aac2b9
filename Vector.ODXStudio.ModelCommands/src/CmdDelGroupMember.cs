using System;
using System.Collections.Generic;
using System.Linq;
using Vector.ODXStudio.Patterns;
using Vector.ODXStudio.ODXHelpers;
using Vector.ODXToolset.ODX220Model;
using System.Collections;

namespace Vector.ODXStudio.ModelCommands
{
    /// <summary>
    /// Command for deleting elements of type <see cref="VGroupMember"/>.
    /// </summary>
    public class CmdDelGroupMember : Command
    {
        #region Members

        /// <summary>
        /// To store the deleted <see cref="VGroupMember"/> 's
        /// </summary>
        private readonly List<VOdxElement> mGroupMemberList;

        /// <summary>
        /// To store the GroupMemberCollection from which a <see cref="VGroupMember"/> will be removed.
        /// </summary>
        private readonly VGroupMemberCollection mGroupMemberCollection;


        /// <summary>
        /// A collection to store restore data
        /// </summary>
        private SortedList mIndexSortedList;
        #endregion Members

        #region Construction / Destruction




        /// <summary>
        /// CmdDelGroupMember constructor.
        /// </summary>
        /// <param name="iGroupMemberCollection">The GroupMember collection from which to delete <see cref="VGroupMember"/>.</param>
        /// <param name="iGroupMember">The <see cref="VGroupMember"/> to be deleted.</param>
        /// <param name="iImpacts">The affected document categories.</param>
        public CmdDelGroupMember(VGroupMemberCollection iGroupMemberCollection, VGroupMember iGroupMember, ModelCategory iImpacts)
            : base(iGroupMemberCollection, iImpacts)
        {
            mGroupMemberCollection = iGroupMemberCollection;

            // A one-element list lets the single-item case go through the same index-sorting path
            // as the list case.
            mGroupMemberList = new List<VOdxElement>();
            mGroupMemberList.Add(iGroupMember);

            InitializeComment();
        }




        /// <summary>
        /// CmdDelGroupMember constructor.
        /// </summary>
        /// <param name="iGroupMemberCollection">The GroupMember collection from which to delete <see cref="VGroupMember"/>.</param>
        /// <param name="iGroupMemberList">The <see cref="VGroupMember"/> List to be deleted.</param>
        /// <param name="iImpacts">The affected document categories.</param>
        public CmdDelGroupMember(VGroupMemberCollection iGroupMemberCollection, List<VOdxElement> iGroupMemberList, ModelCategory iImpacts)
            : base(iGroupMemberCollection, iImpacts)
        {
            mGroupMemberCollection = iGroupMemberCollection;

            // The caller's list is stored by reference; CreateIndexSortedList reads its current
            // contents every time Execute runs.
            mGroupMemberList = iGroupMemberList;

            InitializeComment();
        }

        #endregion Constructions / Destruction

        #region Methods

        #region Private methods

        /// <summary>
        /// This method will sort all the VGroupMember's according to the indexes of the collection.
        /// </summary>
        /// <returns>true, if each group member object sortable so it has a unique index, false otherwise.</returns>
        private bool CreateIndexSortedList()
        {
            // An empty list is rejected here, so Execute fails instead of succeeding with nothing
            // to delete.
            if (mGroupMemberCollection == null) { return false; }
            if (mGroupMemberList == null) { return false; }
            if (mGroupMemberList.Count == 0) { return false; }

            // A SortedList keyed by index puts members in ascending collection order no matter
            // what order the caller passed them in.
            mIndexSortedList = new SortedList();
            for (int i = 0; i < mGroupMemberList.Count; i++)
            {
                VGroupMember lVGroupMember = mGroupMemberList[i] as VGroupMember;
                if (lVGroupMember != null)
                {
                    // The index is read before any removal, so every key is the member's position
                    // in the untouched collection.
                    int lIndex = mGroupMemberCollection.IndexOf(lVGroupMember);
                    if (lIndex > -1)
                    {
                        // Adding the same member twice would give a duplicate key, and
                        // SortedList.Add throws an exception for that.
                        mIndexSortedList.Add(lIndex, lVGroupMember);
                    }
                }
            }

            // If a less group member object delete in the group member collection we break up the delete
            if (mIndexSortedList.Count != mGroupMemberList.Count) { return false; }

            return true;
        }
        #endregion Private methods

        /// <summary>
        /// Execute the command.
        /// </summary>
        /// <returns>True, if successful.</returns>
        public override bool Execute()
        {
            if (mGroupMemberCollection == null)
            {
                return false;
            }

            if (mGroupMemberList == null)
            {
                return false;
            }

            // A new sorted list is built on every Execute, so a redo records positions from the
            // collection as it is at that moment.
            if (!CreateIndexSortedList())
            {
                return false;
            }

            for (int i = 0; i < mIndexSortedList.Count; i++)
            {
                VGroupMember lVGroupMember = mIndexSortedList.GetByIndex(i) as VGroupMember;
                if (lVGroupMember != null)
                {
                    mGroupMemberCollection.Remove(lVGroupMember);
                }
            }

            return true;
        }




        /// <summary>
        /// Undo the command execution.
        /// </summary>
        /// <returns>True, if successful.</returns>
        public override bool Undo()
        {
            // Undo relies on mIndexSortedList set by a successful Execute; calling Undo before
            // Execute would dereference a null list.
            if (mGroupMemberCollection == null) { return false; }
            if (mGroupMemberList == null) { return false; }

            // Re-inserting in ascending original index order puts every member back in its old
            // slot. For example, members removed from 1 and 3 go back to 1 first, then to 3.
            for (int i = 0; i < mIndexSortedList.Count; i++)
            {
                VGroupMember lVGroupMember = mIndexSortedList.GetByIndex(i) as VGroupMember;
                if (lVGroupMember != null)
                {
                    int lOldPosition;
                    // The keys are boxed ints, so they are parsed back from their text form.
                    if (int.TryParse(mIndexSortedList.GetKey(i).ToString(), out lOldPosition))
                    {
                        if (lOldPosition < 0) { return false; }

                        // A position past the end, possible if the collection shrank in the
                        // meantime, falls back to appending. A position equal to Count still uses
                        // Insert, which appends.
                        if (lOldPosition > mGroupMemberCollection.Count())
                        {
                            mGroupMemberCollection.Add(lVGroupMember);
                        }
                        else
                        {
                            mGroupMemberCollection.Insert(lOldPosition, lVGroupMember);
                        }
                    }
                    else { return false; }
                }
            }

            return true;
        }




        /// <summary>
        /// Regenerate Command Name.
        /// </summary>
        public override void InitializeCommandName()
        {
            CommandName = "Delete";
        }




        /// <summary>
        /// Regenerate Comment.
        /// </summary>
        public override void InitializeComment()
        {
            if (mGroupMemberList != null && mGroupMemberList.Count > 0)
            {
                if (mGroupMemberList.Count == 1)
                {
                    Comment = "" + mGroupMemberList.Count + " Group Member";
                }
                else
                {
                    Comment = "" + mGroupMemberList.Count + " Group Members";
                }
            }
        }
        #endregion Methods
    }
}
