using System.Collections.Generic;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
   
    /// <summary>
    ///The class is to provide the addition of hierarchy element link element.
    /// </summary>		
    public class CmdNewHierarchyElementLink : Command
    {
        #region RegionDefinition

        #region Private_Field


        /// <summary>
        /// The newly created hierarchy element link element.
        /// </summary>
        private readonly VHierarchyElementLink mHierarchyElementLink;

        /// <summary>
        /// Collection of the hierarchy element link element.
        /// </summary>
        private readonly VHierarchyElementLinkCollection mHierarchyElementLinkCollection;

        #endregion
        #endregion

        #region Constructor/Destructor
        /// <summary>
        /// The constructor of <code>CmdNewHierarchyElementLink</code>
        /// </summary>
        /// <param name="iHierarchyElementLinkCollection">Hierarchy element link container.</param>
        /// <param name="iHierarchyElementLink">New hierarchy element link element.</param>
        /// <param name="iImpacts">Model impact.</param>
        public CmdNewHierarchyElementLink(VHierarchyElementLinkCollection iHierarchyElementLinkCollection, VHierarchyElementLink iHierarchyElementLink, ModelCategory iImpacts)
            : base(iHierarchyElementLinkCollection, iImpacts)
        {
            // The same link instance is kept so that Undo removes exactly the object that Execute
            // added.
            mHierarchyElementLinkCollection = iHierarchyElementLinkCollection;
            mHierarchyElementLink = iHierarchyElementLink;

            // The comment is constant, so it can be set once at construction.
            InitializeComment();
        }
        #endregion

        #region Methods_Public
        /// <summary>
        /// To execute the command to add a new hierarchy element link
        /// </summary>
        /// <returns>Excution result.</returns>
        public override bool Execute()
        {
            if (mHierarchyElementLinkCollection == null)
            {
                return false;
            }
            // A null link is rejected before Add, so the collection never receives a null entry
            // from this command.
            if (mHierarchyElementLink == null)
            {
                return false;
            }
            mHierarchyElementLinkCollection.Add(mHierarchyElementLink);

            return true;
        }
        /// <summary>
        /// To execute the undo-command to remove the previous added hierarchy element link.
        /// </summary>
        /// <returns>Excution result.</returns>
        public override bool Undo()
        {
            if (mHierarchyElementLinkCollection == null)
            {
                return false;
            }
            if (mHierarchyElementLink == null)
            {
                return false;
            }

            // Undo removes by instance, so if the same link was added twice, only one occurrence
            // is taken out.
            mHierarchyElementLinkCollection.Remove(mHierarchyElementLink);

            return true;
        }
        /// <summary>
        /// Initializing the command name.
        /// </summary>
        public override void InitializeCommandName()
        {
            const string lstrName = "New";
            CommandName = lstrName;
        }
        /// <summary>
        /// Initializing the comment.
        /// </summary>
        public override void InitializeComment()
        {
            const string lstrComment = "Hierarchy Element Reference";
            Comment = lstrComment;
        }
        #endregion
    }

    /// <summary>
    ///The class is to provide the delition of hierarchy element link attribute.
    /// </summary>		
    public class CmdDelHierarchyElementLink : Command
    {
        #region RegionDefinition

        #region Private_Field


        /// <summary>
        /// List of hierarchy element link element.
        /// </summary>
        private readonly List<VOdxElement> mHierarchyElementLinkList;

        /// <summary>
        /// Collection of the hierarchy element link element.
        /// </summary>
        private readonly VHierarchyElementLinkCollection mHierarchyElementLinkCollection;
        #endregion
        #endregion

        #region Constructor/Destructor
        /// <summary>
        /// The parametric constructor for single hierarchy element link element.
        /// </summary>
        /// <param name="iHierarchyElementLinkCollection">Hierarchy element link collection.</param>
        /// <param name="iHierarchyElementLink">Hierarchy element link to be removed.</param>
        /// <param name="iImpacts">Model impact.</param>
        public CmdDelHierarchyElementLink(VHierarchyElementLinkCollection iHierarchyElementLinkCollection, VHierarchyElementLink iHierarchyElementLink, ModelCategory iImpacts)
            : base(iHierarchyElementLinkCollection, iImpacts)
        {
            mHierarchyElementLinkCollection = iHierarchyElementLinkCollection;
            // Wrapping the single link in a list lets both constructors share the same Execute,
            // Undo and comment logic.
            mHierarchyElementLinkList = new List<VOdxElement> { iHierarchyElementLink };

            InitializeComment();
        }

        /// <summary>
        /// The parametric constructor for multiple hierarchy element link elements.
        /// </summary>
        /// <param name="iHierarchyElementLinkCollection">Hierarchy element link collection.</param>
        /// <param name="iHierarchyElementLinkList">List of hierarchy element links to be removed.</param>
        /// <param name="iImpacts">Model impact.</param>
        public CmdDelHierarchyElementLink(VHierarchyElementLinkCollection iHierarchyElementLinkCollection, List<VOdxElement> iHierarchyElementLinkList, ModelCategory iImpacts)
            : base(iHierarchyElementLinkCollection, iImpacts)
        {
            mHierarchyElementLinkCollection = iHierarchyElementLinkCollection;
            // The caller's list is held by reference; later changes to it alter what this command
            // removes and restores.
            mHierarchyElementLinkList = iHierarchyElementLinkList;

            InitializeComment();
        }


        #endregion

        #region Methods_Public

        /// <summary>
        /// To execute the command to remove the hierarchy element links from the collection.
        /// </summary>
        /// <returns>Excution result.</returns>
        public override bool Execute()
        {
            if (mHierarchyElementLinkCollection == null)
            {
                return false;
            }

            if (mHierarchyElementLinkList == null)
            {
                return false;
            }

            // Non-hierarchy-link or null entries are skipped, and Execute still returns true for
            // them.
            for (int i = 0; i < mHierarchyElementLinkList.Count; i++)
            {
                VHierarchyElementLink lHierarchyElementLink = mHierarchyElementLinkList[i] as VHierarchyElementLink;
                if (lHierarchyElementLink != null)
                {
                    mHierarchyElementLinkCollection.Remove(lHierarchyElementLink);
                }
            }
            return true;
        }
        /// <summary>
        /// To execute the undo-command to restore the hierarchy element links from internal saved list.
        /// </summary>
        /// <returns>Excution result.</returns>
        public override bool Undo()
        {
            if (mHierarchyElementLinkCollection == null)
            {
                return false;
            }

            if (mHierarchyElementLinkList == null)
            {
                return false;
            }

            // Restoring walks the list backwards, the reverse of removal; links are appended, so
            // their original positions in the collection are not kept.
            for (int i = mHierarchyElementLinkList.Count - 1; i >= 0; i--)
            {
                VHierarchyElementLink lHierarchyElementLink = mHierarchyElementLinkList[i] as VHierarchyElementLink;
                if (lHierarchyElementLink != null)
                {
                    mHierarchyElementLinkCollection.Add(lHierarchyElementLink);
                }
            }
            return true;
        }

        /// <summary>
        /// Initializing the command name.
        /// </summary>
        public override void InitializeCommandName()
        {
            const string lstrName = "Delete";
            CommandName = lstrName;
        }

        /// <summary>
        /// Initializing the comment.
        /// </summary>
        public override void InitializeComment()
        {
            // With a null or empty list the comment is never assigned.
            if (mHierarchyElementLinkList != null && mHierarchyElementLinkList.Count > 0)
            {
                if (mHierarchyElementLinkList.Count == 1)
                {
                    const string lstrSingle = "Hierarchy Element Link";
                    Comment = lstrSingle;
                }
                else
                {
                    const string lstrMultiple = "Hierarchy Element Links";
                    Comment = lstrMultiple;
                }
            }
        }
        #endregion
    }


}
