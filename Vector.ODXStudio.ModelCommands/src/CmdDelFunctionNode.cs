/*
 * Deletes one or more function nodes from a container that may be either a VFunctionNodeCollection
 * or a VBaseFunctionNodeCollection, and can put them back. Both constructors reduce their input to
 * a list of VQualified. Execute walks that list forward, removing each entry that is a
 * VFunctionNode. Undo walks it backward and adds those entries again. InitializeComment names
 * every entry, so entries of other types are skipped by Execute and Undo but still appear in the
 * Comment.
 */
using System.Collections.Generic;
using Vector.ODXStudio.ODXHelpers;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    #region CmdDelFunctionNode

    public class CmdDelFunctionNode : Command
    {
        /// <summary>
        /// Entries are typed as VQualified and are checked for VFunctionNode only when Execute or
        /// Undo use them.
        /// </summary>
        private readonly List<VQualified> mFunctionNodeList;
        /// <summary>
        /// Typed as VOdxElement so it can hold either collection kind; the concrete type is tested
        /// on each use.
        /// </summary>
        private readonly VOdxElement mFunctionNodeCollection;

        public CmdDelFunctionNode(VOdxElement iFunctionNodeCollection, VFunctionNode iFunctionNode, ModelCategory iImpacts)
            : base(iFunctionNodeCollection, iImpacts)
        {
            mFunctionNodeCollection = iFunctionNodeCollection;
            mFunctionNodeList = new List<VQualified>();
            // The single node is wrapped in a one-entry list, so the rest of the class handles
            // only the list form.
            mFunctionNodeList.Add(iFunctionNode);

            InitializeComment();
        }

        public CmdDelFunctionNode(VOdxElement iFunctionNodeCollection, List<VQualified> iFunctionNodeList, ModelCategory iImpacts)
            : base(iFunctionNodeCollection, iImpacts)
        {
            mFunctionNodeCollection = iFunctionNodeCollection;
            // The caller's list is kept by reference, not copied, so later changes to it change
            // what Execute and Undo act on.
            mFunctionNodeList = iFunctionNodeList;

            InitializeComment();
        }

        #region Implementation of Command

        public override bool Execute()
        {
            if (mFunctionNodeCollection == null)
            {
                return false;
            }

            if (mFunctionNodeList == null)
            {
                return false;
            }

            for (int i = 0; i < mFunctionNodeList.Count; i++)
            {
                VFunctionNode fn = mFunctionNodeList[i] as VFunctionNode;

                if (fn != null)
                {
                    // A container of any other type is left untouched, yet Execute still returns
                    // true.
                    if (mFunctionNodeCollection is VFunctionNodeCollection)
                    {
                        ((VFunctionNodeCollection)mFunctionNodeCollection).Remove(fn);
                    }
                    else if (mFunctionNodeCollection is VBaseFunctionNodeCollection)
                    {
                        ((VBaseFunctionNodeCollection)mFunctionNodeCollection).Remove(fn);
                    }
                }
            }

            return true;
        }

        public override bool Undo()
        {
            if (mFunctionNodeCollection == null)
            {
                return false;
            }

            if (mFunctionNodeList == null)
            {
                return false;
            }

            // Walks from the last entry to the first, reversing the order in which Execute removed
            // them.
            for (int i = mFunctionNodeList.Count - 1; i >= 0; i--)
            {
                VFunctionNode fn = mFunctionNodeList[i] as VFunctionNode;

                if (fn != null)
                {
                    if (mFunctionNodeCollection is VFunctionNodeCollection)
                    {
                        ((VFunctionNodeCollection)mFunctionNodeCollection).Add(fn);
                    }
                    else if (mFunctionNodeCollection is VBaseFunctionNodeCollection)
                    {
                        ((VBaseFunctionNodeCollection)mFunctionNodeCollection).Add(fn);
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
            if (mFunctionNodeList != null && mFunctionNodeList.Count > 0)
            {
                if (mFunctionNodeList.Count == 1)
                {
                    Comment = "Function Node '" + ModelHelpers.GetLongShortName(mFunctionNodeList[0]) + "'";
                }
                else
                {
                    // Example: nodes A, B, C give "Function Nodes 'A', 'B', 'C'". The first pass
                    // finds Comment empty and writes the prefix, and later passes append.
                    Comment = string.Empty;
                    for (int i = 0; i < mFunctionNodeList.Count; i++)
                    {
                        if (string.IsNullOrEmpty(Comment))
                        {
                            Comment = "Function Nodes '" + ModelHelpers.GetLongShortName(mFunctionNodeList[i]) + "'";
                        }
                        else
                        {
                            Comment = Comment + ", '" + ModelHelpers.GetLongShortName(mFunctionNodeList[i]) + "'";
                        }
                    }
                }
            }
        }

        #endregion
    }

    #endregion
}
