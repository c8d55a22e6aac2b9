using System.Collections.Generic;

using Vector.ODXStudio.Patterns;
using Vector.ODXStudio.ODXHelpers;
using Vector.ODXToolset.ODX220Model;


namespace Vector.ODXStudio.ModelCommands
{
    /// <summary>
    /// Deletes one or more Related Diag Comm Refs.
    /// </summary>
    public class CmdDelRelatedDiagCommRef : Command
    {
        List<VOdxElement> mRelatedDiagCommRefList;
        VRelatedDiagCommRefCollection mRelatedDiagCommRefCollection;

        /// <summary>
        /// Constructor for deleting one Diag Comm Ref from a Related Diag Comm Ref collection.
        /// </summary>
        /// <param name="iRelatedDiagCommRefCollection">the Diag Comm Ref collection</param>
        /// <param name="iRelatedDiagCommRef">the Diag Comm Ref object that is to be deleted from given parent</param>
        /// <param name="iImpacts">Tells the Command and the Command Framework which Carriers are impacted by the command.</param>
        public CmdDelRelatedDiagCommRef(VRelatedDiagCommRefCollection iRelatedDiagCommRefCollection, VRelatedDiagCommRef iRelatedDiagCommRef, ModelCategory iImpacts)
            : base(iRelatedDiagCommRefCollection, iImpacts)
        {
            mRelatedDiagCommRefCollection = iRelatedDiagCommRefCollection;
            // The single-reference form wraps the one reference in a new list, so Execute and Undo
            // need only one code path.
            mRelatedDiagCommRefList = new List<VOdxElement>();

            mRelatedDiagCommRefList.Add(iRelatedDiagCommRef);

            InitializeComment();
        }

        /// <summary>
        /// Constructor that allows for the removal of multiple Diag Comm Refs from a collection.<br />
        /// All Diag Comm Refs added to the given list (i.e. "iRelatedDiagCommRefList") will be removed from the given parent (i.e. "iRelatedDiagCommRefCollection").<br />
        /// Undo will add the removed objects back to the parent.<br />
        /// </summary>
        /// <param name="iRelatedDiagCommRefCollection">the Diag Comm Ref collection</param>
        /// <param name="iRelatedDiagCommRefList">list of objects that are to be deleted from the given parent</param>
        /// <param name="iImpacts">Tells the Command and the Command Framework which Carriers are impacted by the command.</param>
        public CmdDelRelatedDiagCommRef(VRelatedDiagCommRefCollection iRelatedDiagCommRefCollection, List<VOdxElement> iRelatedDiagCommRefList, ModelCategory iImpacts)
            : base(iRelatedDiagCommRefCollection, iImpacts)
        {
            mRelatedDiagCommRefCollection = iRelatedDiagCommRefCollection;
            // The caller's list is kept by reference, not copied; any change to it before Undo
            // changes what Undo restores.
            mRelatedDiagCommRefList = iRelatedDiagCommRefList;
            InitializeComment();
        }

        /// <summary>
        /// See baseclass for description.
        /// </summary>
        public override bool Execute()
        {
            if (mRelatedDiagCommRefCollection == null) return false;
            if (mRelatedDiagCommRefList == null) return false;

            // Removal runs front to back over the list.
            for(int i=0; i<mRelatedDiagCommRefList.Count; ++i)
            {
                // Entries that are not related diag comm refs are skipped, so a mixed list removes
                // only the matching items.
                VRelatedDiagCommRef relatedDiagCommRef = mRelatedDiagCommRefList[i] as VRelatedDiagCommRef;
                if (relatedDiagCommRef != null)
                {
                    mRelatedDiagCommRefCollection.Remove(relatedDiagCommRef);
                }
            }

            return true;
        }

        /// <summary>
        /// See baseclass for description.
        /// </summary>
        public override bool Undo()
        {
            if (mRelatedDiagCommRefCollection == null) return false;
            if (mRelatedDiagCommRefList == null) return false;

            // Undo runs back to front, the reverse of Execute, so references are added back in the
            // opposite order from their removal.
            for (int i = mRelatedDiagCommRefList.Count - 1; i >= 0; --i)
            {
                // Skipping non-matching entries here matches Execute, so Undo never adds an item
                // that Execute did not remove.
                VRelatedDiagCommRef relatedDiagCommRef = mRelatedDiagCommRefList[i] as VRelatedDiagCommRef;
                if (relatedDiagCommRef != null)
                {
                  mRelatedDiagCommRefCollection.Add(relatedDiagCommRef);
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
          // An empty or null list leaves Comment unset; unlike the count-based comments, only
          // singular or plural is shown.
          if (mRelatedDiagCommRefList != null && mRelatedDiagCommRefList.Count > 0)
          {
            if (mRelatedDiagCommRefList.Count == 1)
            {
                Comment = "Related Diag Comm Ref";
            }
            else
            {
                Comment = "Related Diag Comm Refs";
            }
          }
        }
    }
}
