using System.Collections.Generic;
using System.Linq;
using Vector.ODXStudio.Patterns;
using Vector.ODXStudio.ODXHelpers;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    /// <summary>
    /// Command for deleting elements of type <see cref="VGatewayLogicalLinkLink"/>.
    /// </summary>
    public class CmdDelGatewayLogicalLinkLink : Command
    {
        #region Members

        /// <summary>
        /// To store the deleted <see cref="VGatewayLogicalLinkLink"/> 's
        /// </summary>
        private readonly List<VOdxElement> mGatewayLogicalLinkLinkList;

        /// <summary>
        /// To store the GatewayLogicalLinkLinkCollection from which a <see cref="VGatewayLogicalLinkLink"/> will be removed.
        /// </summary>
        private readonly VGatewayLogicalLinkLinkCollection mGatewayLogicalLinkLinkCollection;

        #endregion Members

        #region Construction / Destruction




        /// <summary>
        /// CmdDelGatewayLogicalLinkLink constructor.
        /// </summary>
        /// <param name="iGatewayLogicalLinkLinkCollection">The GatewayLogicalLinkLink collection from which to delete <see cref="VGatewayLogicalLinkLink"/>.</param>
        /// <param name="iGatewayLogicalLinkLink">The <see cref="VGatewayLogicalLinkLink"/> to be deleted.</param>
        /// <param name="iImpacts">The affected document categories.</param>
        public CmdDelGatewayLogicalLinkLink(VGatewayLogicalLinkLinkCollection iGatewayLogicalLinkLinkCollection, VGatewayLogicalLinkLink iGatewayLogicalLinkLink, ModelCategory iImpacts)
            : base(iGatewayLogicalLinkLinkCollection, iImpacts)
        {
            // Kept separately from the base class target so Execute and Undo can remove from and
            // re-add to this exact collection.
            mGatewayLogicalLinkLinkCollection = iGatewayLogicalLinkLinkCollection;

            mGatewayLogicalLinkLinkList = new List<VOdxElement>();
            // A one-element list lets Execute, Undo and the history text share the same code as
            // the list constructor.
            mGatewayLogicalLinkLinkList.Add(iGatewayLogicalLinkLink);

            InitializeComment();
        }




        /// <summary>
        /// CmdDelGatewayLogicalLinkLink constructor.
        /// </summary>
        /// <param name="iGatewayLogicalLinkLinkCollection">The GatewayLogicalLinkLink collection from which to delete <see cref="VGatewayLogicalLinkLink"/>'s</param>.
        /// <param name="iGatewayLogicalLinkLinkList">List of <see cref="VGatewayLogicalLinkLink"/>'s to be deleted.</param>
        /// <param name="iImpacts">The affected document categories.</param>
        public CmdDelGatewayLogicalLinkLink(VGatewayLogicalLinkLinkCollection iGatewayLogicalLinkLinkCollection, List<VOdxElement> iGatewayLogicalLinkLinkList, ModelCategory iImpacts)
            : base(iGatewayLogicalLinkLinkCollection, iImpacts)
        {
            mGatewayLogicalLinkLinkCollection = iGatewayLogicalLinkLinkCollection;

            // The caller's list is stored by reference, not copied, so changing it later changes
            // what Undo restores and what the history text counts.
            mGatewayLogicalLinkLinkList = iGatewayLogicalLinkLinkList;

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
            // A null collection or list makes both Execute and Undo return false without touching
            // the model.
            if (mGatewayLogicalLinkLinkCollection == null)
            {
                return false;
            }

            if (mGatewayLogicalLinkLinkList == null)
            {
                return false;
            }

            // Remove all GatewayLogicalLinkLink elements
            for (int i = 0; i < mGatewayLogicalLinkLinkList.Count; i++)
            {
                // Entries that are not of this type are skipped silently, so the command can still
                // report success when nothing was removed.
                VGatewayLogicalLinkLink lGatewayLogicalLinkLink = mGatewayLogicalLinkLinkList[i] as VGatewayLogicalLinkLink;

                if (lGatewayLogicalLinkLink != null)
                {
                    mGatewayLogicalLinkLinkCollection.Remove(lGatewayLogicalLinkLink);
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
            if (mGatewayLogicalLinkLinkCollection == null)
            {
                return false;
            }

            if (mGatewayLogicalLinkLinkList == null)
            {
                return false;
            }

            // Items are re-added in reverse order with Add, so they go to the end of the
            // collection rather than back to their old positions.
            for (int i = mGatewayLogicalLinkLinkList.Count - 1; i >= 0; --i)
            {
                VGatewayLogicalLinkLink lGatewayLogicalLinkLink = mGatewayLogicalLinkLinkList[i] as VGatewayLogicalLinkLink;

                if (lGatewayLogicalLinkLink != null)
                {
                    mGatewayLogicalLinkLinkCollection.Add(lGatewayLogicalLinkLink);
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
            // An empty or null list leaves Comment unchanged.
            if (mGatewayLogicalLinkLinkList != null && mGatewayLogicalLinkLinkList.Count > 0)
            {
                if (mGatewayLogicalLinkLinkList.Count == 1)
                {
                    Comment = "GatewayLogicalLinkLink";
                }
                else
                {
                    // Two links give "2 GatewayLogicalLinkLinks".
                    Comment = "" + mGatewayLogicalLinkLinkList.Count + " GatewayLogicalLinkLinks";
                }
            }
        }

        #endregion Methods
    }
}
