using System;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    /// <summary>
    /// Change a base variant reference
    /// </summary>
    public class CmdSetBaseVariantSnref : Command
    {
        #region fields

        // Caution: there is no mNewBaseVariantSnref since it is not possible to create a new base variant reference in the data
        // the base variant link becomes newly created outside and is uses to create our command
        private VBaseVariantLink mOldBaseVariantLink;
        /// <summary>
        /// Snapshot of the ECU variant links taken in Execute; Undo puts these back after emptying
        /// the live collection.
        /// </summary>
        private VEcuVariantLinkCollection mOldEcuVariantLinkCollection;
        private VBaseVariantLink mNewBaseVariantLink;

        // the owner object
        private VValidBaseVariant mValidBaseVariant;
        #endregion

        /// <summary>
        /// Must be set before Execute, since the new link is built outside this command and Execute
        /// returns false while it is null.
        /// </summary>
        public VBaseVariantLink NewBaseVariantLink
        {
            get { return mNewBaseVariantLink; }
            set { mNewBaseVariantLink = value; }
        }

        public VValidBaseVariant ValidBaseVariant
        {
            get { return mValidBaseVariant; }
        }

        #region constructors

        public CmdSetBaseVariantSnref(VValidBaseVariant iValidBaseVariant, ModelCategory impacts)
            : base(iValidBaseVariant, impacts)
        {
            mValidBaseVariant = iValidBaseVariant;
        }

        #endregion

        #region Command members

        /// <summary>
        /// Takes the old link and the old ECU variant links before anything changes, then sets the
        /// new link and empties the link list.
        /// </summary>
        public override bool Execute()
        {
            if (ValidBaseVariant == null)
                return false;
            if (mNewBaseVariantLink == null)
                return false;

            // remember the old ref and clone the EcuVariantLink list
            mOldBaseVariantLink = ValidBaseVariant.GetBaseVariantSnref();
            // The clone is made against the collection's current parent, so Undo can re-add the
            // old links even after the live list was emptied.
            mOldEcuVariantLinkCollection = ValidBaseVariant.EcuVariantLinkCollection().Clone(ValidBaseVariant.EcuVariantLinkCollection().GetParent());

            // set the new ref
            ValidBaseVariant.SetBaseVariantSnref(mNewBaseVariantLink);

            // remove all the old EcuVariantLinks
            while (ValidBaseVariant.EcuVariantLinkCollection().Count() > 0)
            {
                // Removing index zero until the count hits zero empties the list whatever its
                // size; an already empty list skips the loop.
                ValidBaseVariant.EcuVariantLinkCollection().RemoveAt(0);
            }
            return true;
        }

        /// <summary>
        /// Restores the old reference, which may be null if Execute never ran, and rebuilds the
        /// link list from the snapshot.
        /// </summary>
        public override bool Undo()
        {
            if (ValidBaseVariant == null)
                return false;

            // set the base variant to the old snref node
            ValidBaseVariant.SetBaseVariantSnref(mOldBaseVariantLink);

            // remove all the EcuVariantLinks
            while (ValidBaseVariant.EcuVariantLinkCollection().Count() > 0)
            {
                // The list is emptied first so that re-adding the snapshot does not duplicate
                // links that are still present.
                ValidBaseVariant.EcuVariantLinkCollection().RemoveAt(0);
            }

            // add the old EcuVariantLinks again
            if (mOldEcuVariantLinkCollection != null)
            {
                foreach (VEcuVariantLink linkInColl in mOldEcuVariantLinkCollection)
                {
                    ValidBaseVariant.EcuVariantLinkCollection().Add(linkInColl);
                }
            }
            return true;
        }


        public override void InitializeCommandName()
        {
            CommandName = "Change BaseVariantRef";
        }


        public override void InitializeComment()
        {
            Comment = string.Empty;
            // Each step of the chain is checked so an unset link or a link without a short-name
            // reference leaves an empty comment.
            if ((mNewBaseVariantLink != null) && (mNewBaseVariantLink.HasLink()) && (mNewBaseVariantLink.GetLink().GetAsSnref() != null))
            {
                Comment = mNewBaseVariantLink.GetLink().GetAsSnref().GetShortName();
            }
        }
        #endregion
    }
}
