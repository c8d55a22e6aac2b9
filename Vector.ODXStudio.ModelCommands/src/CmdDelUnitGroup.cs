/*
 * Deletes one or more unit groups from a unit group collection in a way that can be undone. Each
 * constructor stores the target collection and the entries, then builds the display comment once.
 * Execute removes each entry that is a VUnitGroup. Undo adds the same entries back, walking from
 * the end. Both methods return false without changing anything when the collection or the list is
 * null.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Vector.ODXStudio.Patterns;
using Vector.ODXStudio.ODXHelpers;

using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    public class CmdDelUnitGroup : Command
    {
        /// <summary>
        /// Typed as VQualified, so it can hold entries that are not unit groups; Execute and Undo
        /// skip those, but InitializeComment still counts them.
        /// </summary>
        private readonly List<VQualified> mUnitGroupList;

        private readonly VUnitGroupCollection mUnitGroupCollection;

        #region ctor
        public CmdDelUnitGroup(VUnitGroupCollection iUnitGroupCollection, VUnitGroup iUnitGroup, ModelCategory iImpacts)
            : base(iUnitGroupCollection, iImpacts)
        {
            mUnitGroupCollection = iUnitGroupCollection;
            mUnitGroupList = new List<VQualified>();
            mUnitGroupList.Add(iUnitGroup);
            InitializeComment();
        }

        public CmdDelUnitGroup(VUnitGroupCollection iUnitGroupCollection, List<VQualified> iUnitGroupList, ModelCategory iImpacts)
            : base(iUnitGroupCollection, iImpacts)
        {
            mUnitGroupCollection = iUnitGroupCollection;
            // The caller's list is stored by reference, not copied, so later edits to it change
            // what Execute and Undo act on, while the comment keeps the count seen here.
            mUnitGroupList = iUnitGroupList;
            InitializeComment();
        }
        #endregion

        #region Execute
        public override bool Execute()
        {
            if (mUnitGroupCollection == null) return false;
            if (mUnitGroupList == null) return false;

            for (int i = 0; i < mUnitGroupList.Count; i++)
            {
                VUnitGroup lUnitGroup = mUnitGroupList[i] as VUnitGroup;

                // Entries that fail the cast are skipped silently, and the method still returns
                // true, as it also does for an empty list.
                if (lUnitGroup != null)
                {
                    mUnitGroupCollection.Remove(lUnitGroup);
                }
            }

            return true;
        }
        #endregion

        #region Undo
        public override bool Undo()
        {
            if (mUnitGroupCollection == null) return false;
            if (mUnitGroupList == null) return false;

            // Runs from last to first, the reverse of Execute's order.
            for (int i = mUnitGroupList.Count - 1; i >= 0; i--)
            {
                VUnitGroup lUnitGroup = mUnitGroupList[i] as VUnitGroup;

                if (lUnitGroup != null)
                {
                    mUnitGroupCollection.Add(lUnitGroup);
                }
            }
            return true;
        }


        #endregion

        #region internals
        public override void InitializeCommandName()
        {
            CommandName = "Delete";
        }

        public override void InitializeComment()
        {
            // A null or empty list leaves Comment unchanged; two entries give "2 Unit Groups".
            if (mUnitGroupList == null || mUnitGroupList.Count <= 0)
            {
                return;
            }
            else if (mUnitGroupList.Count == 1)
            {
                Comment = "1 Unit Group";
            }
            else
            {
                Comment = String.Format("{0} Unit Groups", mUnitGroupList.Count);
            }
        }

        #endregion internals
    }
}
