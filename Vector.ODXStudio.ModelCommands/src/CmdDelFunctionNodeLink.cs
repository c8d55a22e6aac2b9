/*
 * Deletes one or more function node links from a VFunctionNodeLinkCollection and can restore them.
 * The list is either built from a single link or taken from the caller. Execute removes each
 * VFunctionNodeLink entry in list order, Undo adds them back in reverse order, and other entries
 * are skipped by both. The Comment is only a singular or plural label, not the link names.
 */
using System.Collections.Generic;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    #region CmdDelFunctionNodeLink

    public class CmdDelFunctionNodeLink : Command
    {
        private readonly List<VOdxElement> mFunctionNodeLinkList;
        private readonly VFunctionNodeLinkCollection mFunctionNodeLinkCollection;

        public CmdDelFunctionNodeLink(VFunctionNodeLinkCollection iFunctionNodeLinkCollection, VFunctionNodeLink iFunctionNodeLink, ModelCategory iImpacts)
            : base(iFunctionNodeLinkCollection, iImpacts)
        {
            mFunctionNodeLinkCollection = iFunctionNodeLinkCollection;
            mFunctionNodeLinkList = new List<VOdxElement>();
            // The single link is wrapped in a one-entry list, so Execute and Undo need only the
            // list path.
            mFunctionNodeLinkList.Add(iFunctionNodeLink);

            InitializeComment();
        }

        public CmdDelFunctionNodeLink(VFunctionNodeLinkCollection iFunctionNodeLinkCollection, List<VOdxElement> iFunctionNodeLinkList, ModelCategory iImpacts)
            : base(iFunctionNodeLinkCollection, iImpacts)
        {
            mFunctionNodeLinkCollection = iFunctionNodeLinkCollection;
            // Keeps the caller's list itself rather than a copy, so changes the caller makes to it
            // later affect Execute and Undo.
            mFunctionNodeLinkList = iFunctionNodeLinkList;

            InitializeComment();
        }

        #region Implementation of Command

        public override bool Execute()
        {
            if (mFunctionNodeLinkCollection == null)
            {
                return false;
            }

            if (mFunctionNodeLinkList == null)
            {
                return false;
            }

            for (int i = 0; i < mFunctionNodeLinkList.Count; i++)
            {
                VFunctionNodeLink fnl = mFunctionNodeLinkList[i] as VFunctionNodeLink;

                if (fnl != null)
                {
                    mFunctionNodeLinkCollection.Remove(fnl);
                }
            }

            return true;
        }

        public override bool Undo()
        {
            if (mFunctionNodeLinkCollection == null)
            {
                return false;
            }

            if (mFunctionNodeLinkList == null)
            {
                return false;
            }

            // Iterates from the end to the start, so links are re-added in the reverse of their
            // removal order.
            for (int i = mFunctionNodeLinkList.Count - 1; i >= 0; i--)
            {
                VFunctionNodeLink fnl = mFunctionNodeLinkList[i] as VFunctionNodeLink;

                if (fnl != null)
                {
                    mFunctionNodeLinkCollection.Add(fnl);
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
            // For a null or empty list, Comment is not set here. One entry gives
            // "FunctionNodeLink" and two or more give "FunctionNodeLinks", counting entries of any
            // type.
            if (mFunctionNodeLinkList != null && mFunctionNodeLinkList.Count > 0)
            {
                string comment;

                if (mFunctionNodeLinkList.Count == 1)
                {
                    comment = "FunctionNodeLink";
                }
                else
                {
                    comment = "FunctionNodeLinks";
                }

                Comment = comment;
            }
        }

        #endregion
    }

    #endregion
}
