using System.Collections.Generic;

using Vector.ODXStudio.Patterns;
using Vector.ODXStudio.ODXHelpers;
using Vector.ODXToolset.ODX220Model;


namespace Vector.ODXStudio.ModelCommands
{
    /// <summary>
    /// Deletes one or more functional-class references.
    /// </summary>
    public class CmdDelFunctClassLink : Command
    {
        List<VOdxElement> mFunctClassLinkList;
        VFunctClassLinkCollection mFunctClassLinkCollection;

        /// <summary>
        /// Constructor for deleting one functional-class reference from a functional-class-reference collection.
        /// </summary>
        /// <param name="iFunctClassLinkCollection">the functional-class reference collection</param>
        /// <param name="iFunctClassLink">the functional-class reference object that is to be deleted from given parent</param>
        /// <param name="iImpacts">Tells the Command and the Command Framework which Carriers are impacted by the command.</param>
        public CmdDelFunctClassLink(VFunctClassLinkCollection iFunctClassLinkCollection, VFunctClassLink iFunctClassLink, ModelCategory iImpacts)
            : base(iFunctClassLinkCollection, iImpacts)
        {
            mFunctClassLinkCollection = iFunctClassLinkCollection;
            // The single-link form wraps the one link in a new list, so Execute and Undo need only
            // one code path.
            mFunctClassLinkList = new List<VOdxElement>();

            mFunctClassLinkList.Add(iFunctClassLink);

            InitializeComment();
        }

        /// <summary>
        /// Constructor that allows for the removal of multiple functional-class references from a collection.<br />
        /// All objects added to the given list (i.e. "iFunctClassLinkList") will be removed from the given parent (i.e. "iFunctClassLinkCollection").<br />
        /// Undo will add the removed objects back to the parent.<br />
        /// </summary>
        /// <param name="iFunctClassLinkCollection">the functional-class reference collection</param>
        /// <param name="iFunctClassLinkList">list of objects that are to be deleted from the given parent</param>
        /// <param name="iImpacts">Tells the Command and the Command Framework which Carriers are impacted by the command.</param>
        public CmdDelFunctClassLink(VFunctClassLinkCollection iFunctClassLinkCollection, List<VOdxElement> iFunctClassLinkList, ModelCategory iImpacts)
            : base(iFunctClassLinkCollection, iImpacts)
        {
            mFunctClassLinkCollection = iFunctClassLinkCollection;
            // The caller's list is kept by reference, not copied; any change to it before Undo
            // changes what Undo restores.
            mFunctClassLinkList = iFunctClassLinkList;
            InitializeComment();
        }


        /// <summary>
        /// See baseclass for description.
        /// </summary>
        public override bool Execute()
        {
            if (mFunctClassLinkCollection == null) return false;
            if (mFunctClassLinkList == null) return false;

            // Removal runs front to back over the list.
            for (int i = 0; i < mFunctClassLinkList.Count; ++i)
            {
                // Entries that are not functional-class links are skipped, so a mixed list removes
                // only the matching items.
                VFunctClassLink functClassLink = mFunctClassLinkList[i] as VFunctClassLink;
                if (functClassLink != null)
                {
                    mFunctClassLinkCollection.Remove(functClassLink);
                }
            }

            return true;
        }

        /// <summary>
        /// See baseclass for description.
        /// </summary>
        public override bool Undo()
        {
            if (mFunctClassLinkCollection == null) return false;
            if (mFunctClassLinkList == null) return false;

            // Undo runs back to front, the reverse of Execute, so items go back in the opposite
            // order from their removal.
            for (int i = mFunctClassLinkList.Count - 1; i >= 0; --i)
            {
                // Skipping non-matching entries here matches Execute, so Undo never adds an item
                // that Execute did not remove.
                VFunctClassLink functClassLink = mFunctClassLinkList[i] as VFunctClassLink;
                if (functClassLink != null)
                {
                    mFunctClassLinkCollection.Add(functClassLink);
                }
            }

            return true;
        }

        /// <summary>
        /// Initializes the command's name.
        /// </summary>
        public override void InitializeCommandName()
        {
            CommandName = "Delete";
        }

        /// <summary>
        /// Initializes the command's comment.
        /// </summary>
        public override void InitializeComment()
        {
            // An empty or null list leaves Comment unset.
            if (mFunctClassLinkList != null && mFunctClassLinkList.Count > 0)
            {
                if (mFunctClassLinkList.Count == 1)
                {
                    Comment = "1 Referenced FunctClass";
                }
                else
                {
                    // With three links the comment reads "3 Referenced FunctClasss".
                    Comment = mFunctClassLinkList.Count + " Referenced FunctClasss";
                }
            }
        }
    }
}
