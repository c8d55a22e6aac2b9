/*
 * Deletes one or more variable groups from their collection in a way that can be undone. Each
 * constructor stores the collection and the entries, then builds a display comment that names
 * every entry. Execute removes each entry that is a VVariableGroup. Undo adds the same entries
 * back, walking the list from the end. Both methods return false without changing anything when
 * the collection or the list is null.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Vector.ODXStudio.Patterns;
using Vector.ODXStudio.ODXHelpers;

using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    public class CmdDelVariableGroup : Command
    {
        /// <summary>
        /// Typed as VQualified, so it can hold entries that are not variable groups; Execute and
        /// Undo skip them, but their names still appear in the comment.
        /// </summary>
        private readonly List<VQualified> mVariableGroupList;

        private readonly VVariableGroupCollection mVariableGroupCollection;

        #region ctor
        public CmdDelVariableGroup(VVariableGroupCollection iVariableGroupCollection, VVariableGroup iVariableGroup, ModelCategory iImpacts)
            : base(iVariableGroupCollection, iImpacts)
        {
            mVariableGroupCollection = iVariableGroupCollection;
            mVariableGroupList = new List<VQualified>();
            mVariableGroupList.Add(iVariableGroup);
            InitializeComment();
        }

        public CmdDelVariableGroup(VVariableGroupCollection iVariableGroupCollection, List<VQualified> iVariableGroupList, ModelCategory iImpacts)
            : base(iVariableGroupCollection, iImpacts)
        {
            mVariableGroupCollection = iVariableGroupCollection;
            // The caller's list is stored by reference, not copied, so later edits to it reach
            // Execute and Undo, but not the comment built here.
            mVariableGroupList = iVariableGroupList;
            InitializeComment();
        }
        #endregion

        #region Execute
        public override bool Execute()
        {
            if (mVariableGroupCollection == null) return false;
            if (mVariableGroupList == null) return false;

            for (int i = 0; i < mVariableGroupList.Count; i++)
            {
                VVariableGroup lVariableGroup = mVariableGroupList[i] as VVariableGroup;

                // Entries that fail the cast are skipped, and the method still returns true.
                if (lVariableGroup != null)
                {
                    mVariableGroupCollection.Remove(lVariableGroup);
                }
            }

            return true;
        }
        #endregion

        #region Undo
        public override bool Undo()
        {
            if (mVariableGroupCollection == null) return false;
            if (mVariableGroupList == null) return false;

            // Runs from last to first, the reverse of Execute's removal order.
            for (int i = mVariableGroupList.Count - 1; i >= 0; i--)
            {
                VVariableGroup lVariableGroup = mVariableGroupList[i] as VVariableGroup;

                if (lVariableGroup != null)
                {
                    mVariableGroupCollection.Add(lVariableGroup);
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
            // A null or empty list leaves Comment unchanged.
            if (mVariableGroupList == null || mVariableGroupList.Count <= 0)
            {
                return;
            }
            else if (mVariableGroupList.Count == 1)
            {
                Comment = "Variable Group '" + ModelHelpers.GetLongShortName(mVariableGroupList[0]) + "'";
            }
            else
            {
                // Comment is emptied first so that only the first pass through the loop writes the
                // plural prefix; every later pass appends to it. With names A and B the result is
                // "Variable Groups 'A', 'B'".
                Comment = String.Empty;

                for (int lCount = 0; lCount < mVariableGroupList.Count; lCount++)
                {
                    if (String.IsNullOrEmpty(Comment) == true)
                    {
                        Comment = "Variable Groups '" + ModelHelpers.GetLongShortName(mVariableGroupList[lCount]) + "'";
                    }
                    else
                    {
                        Comment += ", " + "'" + ModelHelpers.GetLongShortName(mVariableGroupList[lCount]) + "'";
                    }
                }
            }
        }

        #endregion internals
    }
}
