/*
 * Deletes one or more unit links from a unit link collection in a way that can be undone. Each
 * constructor stores the target collection and the entries, then builds the display comment once.
 * Execute removes each entry that is a VUnitLink. Undo adds the same entries back in reverse
 * order. Both methods return false without changing anything when the collection or the list is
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
    public class CmdDelUnitLink : Command
    {
        /// <summary>
        /// Holds VOdxElement, so entries of other types can appear; Execute and Undo skip them, but
        /// the comment's count includes them.
        /// </summary>
        private readonly List<VOdxElement> mUnitLinkList;

        private readonly VUnitLinkCollection mUnitLinkCollection;

        #region ctor
        public CmdDelUnitLink(VUnitLinkCollection iUnitLinkCollection, VUnitLink iUnitLink, ModelCategory iImpacts)
            : base(iUnitLinkCollection, iImpacts)
        {
            mUnitLinkCollection = iUnitLinkCollection;
            mUnitLinkList = new List<VOdxElement>();
            mUnitLinkList.Add(iUnitLink);
            InitializeComment();
        }

        public CmdDelUnitLink(VUnitLinkCollection iUnitLinkCollection, List<VOdxElement> iUnitLinkList, ModelCategory iImpacts)
            : base(iUnitLinkCollection, iImpacts)
        {
            mUnitLinkCollection = iUnitLinkCollection;
            // The caller's list is stored by reference, not copied, so later edits to it change
            // what Execute and Undo act on, but not the comment built below.
            mUnitLinkList = iUnitLinkList;
            InitializeComment();
        }
        #endregion

        #region Execute
        public override bool Execute()
        {
            if (mUnitLinkCollection == null) return false;
            if (mUnitLinkList == null) return false;

            for (int i = 0; i < mUnitLinkList.Count; i++)
            {
                VUnitLink lUnitLink = mUnitLinkList[i] as VUnitLink;

                // A failed cast skips the entry, and the method still reports success.
                if (lUnitLink != null)
                {
                    mUnitLinkCollection.Remove(lUnitLink);
                }
            }
            return true;
        }
        #endregion

        #region Undo
        public override bool Undo()
        {
            if (mUnitLinkCollection == null) return false;
            if (mUnitLinkList == null) return false;

            // Walks from last to first, the reverse of Execute's order.
            for (int i = mUnitLinkList.Count - 1; i >= 0; i--)
            {
                VUnitLink lUnitLink = mUnitLinkList[i] as VUnitLink;

                if (lUnitLink != null)
                {
                    mUnitLinkCollection.Add(lUnitLink);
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
            // A null or empty list leaves Comment unchanged; one entry gives "Unit Link", and
            // three give "3 Unit Links".
            if (mUnitLinkList == null || mUnitLinkList.Count <= 0)
            {
                return;
            }
            else if (mUnitLinkList.Count == 1)
            {
                Comment = "Unit Link";
            }
            else
            {
                Comment = String.Format("{0} Unit Links", mUnitLinkList.Count);
            }
        }

        #endregion internals
    }
}
