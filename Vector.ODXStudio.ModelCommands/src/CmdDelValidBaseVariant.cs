/*
 * Deletes a valid base variant, and optionally a partner entry, from the same
 * VValidBaseVariantCollection as one undoable step. Execute removes the main entry and then the
 * partner, and Undo adds them back in that same order rather than reversed. Both return false only
 * when the collection is null.
 */
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    #region CmdDelValidBaseVariant

    public class CmdDelValidBaseVariant : Command
    {
        private readonly VValidBaseVariant mValidBaseVariant;
        /// <summary>
        /// May be null; when it is, only the main entry is removed and restored.
        /// </summary>
        private readonly VValidBaseVariant mPartnerValidBaseVariant;
        private readonly VValidBaseVariantCollection mValidBaseVariantCollection;

        public CmdDelValidBaseVariant(VValidBaseVariantCollection iValidBaseVariantCollection, VValidBaseVariant iValidBaseVariant, VValidBaseVariant iPartnerValidBaseVariant, ModelCategory iImpacts)
            : base(iValidBaseVariantCollection, iImpacts)
        {
            mValidBaseVariantCollection = iValidBaseVariantCollection;
            mValidBaseVariant = iValidBaseVariant;
            mPartnerValidBaseVariant = iPartnerValidBaseVariant;

            // Called after the fields are set, although the comment is a fixed label that reads
            // none of them.
            InitializeComment();
        }

        #region Implementation of Command

        public override bool Execute()
        {
            if (mValidBaseVariantCollection == null)
            {
                return false;
            }

            // Remove's result is ignored, so true is returned even if either entry was absent.
            mValidBaseVariantCollection.Remove(mValidBaseVariant);
            if (mPartnerValidBaseVariant != null)
            {
                mValidBaseVariantCollection.Remove(mPartnerValidBaseVariant);
            }

            return true;
        }

        public override bool Undo()
        {
            if (mValidBaseVariantCollection == null)
            {
                return false;
            }

            mValidBaseVariantCollection.Add(mValidBaseVariant);
            if (mPartnerValidBaseVariant != null)
            {
                mValidBaseVariantCollection.Add(mPartnerValidBaseVariant);
            }

            return true;
        }

        public override void InitializeCommandName()
        {
            CommandName = "Delete";
        }

        public override void InitializeComment()
        {
            Comment = "Valid Base Variant";
        }

        #endregion
    }

    #endregion
}
