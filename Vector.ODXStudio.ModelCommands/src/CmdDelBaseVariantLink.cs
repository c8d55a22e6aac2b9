using System.Collections.Generic;
using Vector.ODXStudio.Patterns;
using Vector.ODXStudio.ODXHelpers;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    /// <summary>
    ///The class is to provide the delition of base variant link attribute.
    /// </summary>		
    public class CmdDelBaseVariantLink : Command
    {
        #region RegionDefinition

        #region Private_Field


        /// <summary>
        /// List of base variant link element.
        /// </summary>
        private readonly List<VOdxElement> mBaseVariantLinkList;

        /// <summary>
        /// Collection of the base variant link element.
        /// </summary>
        private readonly VBaseVariantLinkCollection mBaseVariantLinkCollection;
        #endregion

        #endregion

        #region Constructor/Destructor
        /// <summary>
        /// The parametric constructor for single base variant link element.
        /// </summary>
        /// <param name="iBaseVariantLinkCollection">Base variant link collection.</param>
        /// <param name="iBaseVariantLink">Base variant link element that containes the ID and the variant pattern.</param>
        /// <param name="iImpacts">Model impact.</param>
        public CmdDelBaseVariantLink(VBaseVariantLinkCollection iBaseVariantLinkCollection, VBaseVariantLink iBaseVariantLink, ModelCategory iImpacts)
            : base(iBaseVariantLinkCollection, iImpacts)
        {
            // The collection is kept separately from the base so that Execute and Undo can work on
            // it without casting the owner.
            mBaseVariantLinkCollection = iBaseVariantLinkCollection;
            // A single link is wrapped in a list so that Execute, Undo and the comment share one
            // code path with the multi-element constructor.
            mBaseVariantLinkList = new List<VOdxElement> { iBaseVariantLink };

            // The comment is fixed when the command is built, because it depends only on how many
            // links the list holds.
            InitializeComment();
        }

        /// <summary>
        /// The parametric constructor for multiple base variant link elements.
        /// </summary>
        /// <param name="iBaseVariantLinkCollection">Base variant link collection.</param>
        /// <param name="iBaseVariantLinkList">List of base variant link element that containes the ID and the variant pattern.</param>
        /// <param name="iImpacts">Model impact.</param>
        public CmdDelBaseVariantLink(VBaseVariantLinkCollection iBaseVariantLinkCollection, List<VOdxElement> iBaseVariantLinkList, ModelCategory iImpacts)
            : base(iBaseVariantLinkCollection, iImpacts)
        {
            mBaseVariantLinkCollection = iBaseVariantLinkCollection;
            // The caller's list is kept by reference, not copied, so changing it after
            // construction changes what Execute and Undo touch.
            mBaseVariantLinkList = iBaseVariantLinkList;

            InitializeComment();
        }


        #endregion

        #region Methods_Public

        /// <summary>
        /// To execute the command to remove the base variant link from a variant template.
        /// </summary>
        /// <returns>Excution result.</returns>
        public override bool Execute()
        {
            // A missing collection makes the command report failure rather than throw, so the
            // caller can decide whether to keep it on the undo stack.
            if (mBaseVariantLinkCollection == null)
            {
                return false;
            }

            if (mBaseVariantLinkList == null)
            {
                return false;
            }

            // Entries that are not base variant links, or are null, are skipped quietly, and the
            // command still reports success.
            for (int i = 0; i < mBaseVariantLinkList.Count; i++)
            {
                VBaseVariantLink lBaseVarintLink = mBaseVariantLinkList[i] as VBaseVariantLink;
                if (lBaseVarintLink != null)
                {
                    mBaseVariantLinkCollection.Remove(lBaseVarintLink);
                }
            }
            return true;
        }
        /// <summary>
        /// To execute the undo-command to restore the base variant link from internal saved list.
        /// </summary>
        /// <returns>Excution result.</returns>
        public override bool Undo()
        {
            if (mBaseVariantLinkCollection == null)
            {
                return false;
            }

            if (mBaseVariantLinkList == null)
            {
                return false;
            }

            // Links are added back in reverse order of removal, so undo mirrors the delete step by
            // step; each one is appended to the collection rather than returned to its former
            // index.
            for (int i = mBaseVariantLinkList.Count - 1; i >= 0; i--)
            {
                VBaseVariantLink lBaseVarintLink = mBaseVariantLinkList[i] as VBaseVariantLink;
                if (lBaseVarintLink != null)
                {
                    mBaseVariantLinkCollection.Add(lBaseVarintLink);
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
            // An empty or null list leaves Comment unset, so the command shows no comment.
            if (mBaseVariantLinkList != null && mBaseVariantLinkList.Count > 0)
            {
                // The comment is singular for exactly one link and plural for two or more.
                if (mBaseVariantLinkList.Count == 1)
                {
                    const string lstrSingle = "Base Variant Link";
                    Comment = lstrSingle;
                }
                else
                {
                    const string lstrMultiple = "Base Variant Links";
                    Comment = lstrMultiple;
                }
            }
        }
        #endregion
    }

}
