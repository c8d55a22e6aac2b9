/*
 * Deletes one or more function node groups from a container that is either a
 * VFunctionNodeGroupCollection or a VBaseFunctionNodeCollection, and can put them back. The
 * constructors turn their input into a list. Execute removes each VFunctionNodeGroup entry front
 * to back, Undo re-adds them back to front, and InitializeComment lists their names. Entries that
 * are not groups are ignored by Execute and Undo but still appear in the Comment.
 */
using System.Collections.Generic;
using Vector.ODXStudio.ODXHelpers;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    #region CmdDelFunctionNodeGroup

    public class CmdDelFunctionNodeGroup : Command
    {
        /// <summary>
        /// Entries are held as VQualified and are checked for VFunctionNodeGroup only when Execute
        /// or Undo reach them.
        /// </summary>
        private readonly List<VQualified> mFunctionNodeGroupList;
        /// <summary>
        /// Typed as VOdxElement so either container kind fits; its concrete type is tested on every
        /// Execute and Undo.
        /// </summary>
        private readonly VOdxElement mFunctionNodeGroupCollection;

        public CmdDelFunctionNodeGroup(VOdxElement iFunctionNodeGroupCollection, VFunctionNodeGroup iFunctionNodeGroup, ModelCategory iImpacts)
            : base(iFunctionNodeGroupCollection, iImpacts)
        {
            mFunctionNodeGroupCollection = iFunctionNodeGroupCollection;
            mFunctionNodeGroupList = new List<VQualified>();
            // A single group becomes a one-entry list, so Execute, Undo and the comment handle
            // only the list form.
            mFunctionNodeGroupList.Add(iFunctionNodeGroup);

            InitializeComment();
        }

        public CmdDelFunctionNodeGroup(VOdxElement iFunctionNodeGroupCollection, List<VQualified> iFunctionNodeGroupList, ModelCategory iImpacts)
            : base(iFunctionNodeGroupCollection, iImpacts)
        {
            mFunctionNodeGroupCollection = iFunctionNodeGroupCollection;
            // The caller's list is stored by reference, not copied, so edits to it after
            // construction change what Execute and Undo touch.
            mFunctionNodeGroupList = iFunctionNodeGroupList;

            InitializeComment();
        }

        #region Implementation of Command

        public override bool Execute()
        {
            if (mFunctionNodeGroupCollection == null)
            {
                return false;
            }

            if (mFunctionNodeGroupList == null)
            {
                return false;
            }

            for (int i = 0; i < mFunctionNodeGroupList.Count; i++)
            {
                VFunctionNodeGroup fng = mFunctionNodeGroupList[i] as VFunctionNodeGroup;

                if (fng != null)
                {
                    // The base collection branch passes the group to
                    // VBaseFunctionNodeCollection.Remove. A container matching neither type is
                    // skipped, and true is still returned.
                    if (mFunctionNodeGroupCollection is VFunctionNodeGroupCollection)
                    {
                        ((VFunctionNodeGroupCollection)mFunctionNodeGroupCollection).Remove(fng);
                    }
                    else if (mFunctionNodeGroupCollection is VBaseFunctionNodeCollection)
                    {
                        ((VBaseFunctionNodeCollection)mFunctionNodeGroupCollection).Remove(fng);
                    }
                }
            }

            return true;
        }

        public override bool Undo()
        {
            if (mFunctionNodeGroupCollection == null)
            {
                return false;
            }

            if (mFunctionNodeGroupList == null)
            {
                return false;
            }

            // Runs from the last entry to the first, reversing the order Execute used.
            for (int i = mFunctionNodeGroupList.Count - 1; i >= 0; i--)
            {
                VFunctionNodeGroup fng = mFunctionNodeGroupList[i] as VFunctionNodeGroup;

                if (fng != null)
                {
                    if (mFunctionNodeGroupCollection is VFunctionNodeGroupCollection)
                    {
                        ((VFunctionNodeGroupCollection)mFunctionNodeGroupCollection).Add(fng);
                    }
                    else if (mFunctionNodeGroupCollection is VBaseFunctionNodeCollection)
                    {
                        ((VBaseFunctionNodeCollection)mFunctionNodeGroupCollection).Add(fng);
                    }
                }
            }

            return true;
        }

        public override void InitializeCommandName()
        {
            CommandName = "Delete";
        }

        public override void InitializeComment()
        {
            // A null or empty list leaves Comment unset by this method.
            if (mFunctionNodeGroupList != null && mFunctionNodeGroupList.Count > 0)
            {
                if (mFunctionNodeGroupList.Count == 1)
                {
                    Comment = "Function Node Group '" + ModelHelpers.GetLongShortName(mFunctionNodeGroupList[0]) + "'";
                }
                else
                {
                    // Example: groups G1 and G2 give "Function Node Groups 'G1', 'G2'". The empty
                    // start makes the first pass write the plural prefix, and each later pass
                    // appends ", 'name'".
                    Comment = string.Empty;
                    for (int i = 0; i < mFunctionNodeGroupList.Count; i++)
                    {
                        if (string.IsNullOrEmpty(Comment))
                        {
                            Comment = "Function Node Groups '" + ModelHelpers.GetLongShortName(mFunctionNodeGroupList[i]) + "'";
                        }
                        else
                        {
                            Comment = Comment + ", '" + ModelHelpers.GetLongShortName(mFunctionNodeGroupList[i]) + "'";
                        }
                    }
                }
            }
        }

        #endregion
    }

    #endregion
}
