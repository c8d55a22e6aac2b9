using System.Collections.Generic;
using System.Linq;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    /// <summary>
    /// Command for deleting elements of type <see cref="VInParamIfLink"/>.
    /// </summary>
    public class CmdDelInParamIfLink : Command
    {
        #region Members

        /// <summary>
        /// To store the deleted <see cref="VInParamIfLink"/> 's
        /// </summary>
        private readonly List<VOdxElement> mInParamIfLinkList;

        /// <summary>
        /// To store the InParamIfLinkCollection from which a <see cref="VInParamIfLink"/> will be removed.
        /// </summary>
        private readonly VInParamIfLinkCollection mInParamIfLinkCollection;

        #endregion Members

        #region Construction / Destruction




        /// <summary>
        /// CmdDelInParamIfLink constructor.
        /// </summary>
        /// <param name="iInParamIfLinkCollection">The InParamIfLink collection from which to delete <see cref="VInParamIfLink"/>.</param>
        /// <param name="iInParamIfLink">The <see cref="VInParamIfLink"/> to be deleted.</param>
        /// <param name="iImpacts">The affected document categories.</param>
        public CmdDelInParamIfLink(VInParamIfLinkCollection iInParamIfLinkCollection, VInParamIfLink iInParamIfLink, ModelCategory iImpacts)
            : base(iInParamIfLinkCollection, iImpacts)
        {
            mInParamIfLinkCollection = iInParamIfLinkCollection;

            // A one-element list lets the single-item case share the loop code used for lists.
            mInParamIfLinkList = new List<VOdxElement>();
            mInParamIfLinkList.Add(iInParamIfLink);

            InitializeComment();
        }




        /// <summary>
        /// CmdDelInParamIfLink constructor.
        /// </summary>
        /// <param name="iInParamIfLinkCollection">The InParamIfLink collection from which to delete <see cref="VInParamIfLink"/>.</param>
        /// <param name="iInParamIfLinkList">The <see cref="VInParamIfLink"/> List to be deleted.</param>
        /// <param name="iImpacts">The affected document categories.</param>
        public CmdDelInParamIfLink(VInParamIfLinkCollection iInParamIfLinkCollection, List<VOdxElement> iInParamIfLinkList, ModelCategory iImpacts)
            : base(iInParamIfLinkCollection, iImpacts)
        {
            mInParamIfLinkCollection = iInParamIfLinkCollection;

            // The caller's list is stored by reference, not copied.
            mInParamIfLinkList = iInParamIfLinkList;

            InitializeComment();
        }

        #endregion Constructions / Destruction

        #region Methods

        /// <summary>
        /// Execute the command.
        /// </summary>
        /// <returns>True, if successful.</returns>
        public override bool Execute()
        {
            if (mInParamIfLinkCollection == null)
            {
                return false;
            }

            if (mInParamIfLinkList == null)
            {
                return false;
            }

            // Remove all InParamIfLink elements
            for (int i = 0; i < mInParamIfLinkList.Count; i++)
            {
                // Entries that are not of this type are skipped; Execute still returns true.
                VInParamIfLink lInParamIfLink = mInParamIfLinkList[i] as VInParamIfLink;

                if (lInParamIfLink != null)
                {
                    mInParamIfLinkCollection.Remove(lInParamIfLink);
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
            if (mInParamIfLinkCollection == null)
            {
                return false;
            }

            if (mInParamIfLinkList == null)
            {
                return false;
            }

            // Items are re-added in reverse order with Add, so they are appended rather than put
            // back at their former positions.
            for (int i = mInParamIfLinkList.Count - 1; i >= 0; --i)
            {
                VInParamIfLink lInParamIfLink = mInParamIfLinkList[i] as VInParamIfLink;

                if (lInParamIfLink != null)
                {
                    mInParamIfLinkCollection.Add(lInParamIfLink);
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
            if (mInParamIfLinkList != null && mInParamIfLinkList.Count > 0)
            {
                if (mInParamIfLinkList.Count == 1)
                {
                    Comment = "1 Referenced InParamIf";
                }
                else
                {
                    // Three links give "3 Referenced InParamIf elements".
                    Comment = "" + mInParamIfLinkList.Count + " Referenced InParamIf elements";
                }
            }
        }

        #endregion Methods
    }
}
