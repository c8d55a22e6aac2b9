/*
 * Command that adds a valid base variant, and an optional partner variant, to a valid base variant
 * collection, and takes them out again on undo. Execute adds the main variant first and the
 * partner second, and only when the partner is not null. A single Undo then removes both. The
 * comment text is set once in the constructor, since it does not depend on the model.
 */
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    public class CmdNewValidBaseVariant : Command
    {
        private readonly VValidBaseVariant mValidBaseVariant;
        /// <summary>
        /// May be null; then the command adds only the main variant.
        /// </summary>
        private readonly VValidBaseVariant mPartnerValidBaseVariant;
        private readonly VValidBaseVariantCollection mValidBaseVariantCollection;

        public CmdNewValidBaseVariant(VValidBaseVariantCollection iValidBaseVariantCollection, VValidBaseVariant iValidBaseVariant, VValidBaseVariant iPartnerValidBaseVariant, 
ModelCategory impacts)
            : base(iValidBaseVariantCollection, impacts)
        {
            mValidBaseVariantCollection = iValidBaseVariantCollection;
            mValidBaseVariant = iValidBaseVariant;
            mPartnerValidBaseVariant = iPartnerValidBaseVariant;
            InitializeComment();
        }

        public override bool Execute()
        {
            // A null collection or a null main variant leaves the collection untouched and reports
            // false. A null partner alone is allowed.
            if (mValidBaseVariantCollection == null)
            {
                return false;
            }

            if (mValidBaseVariant == null)
            {
                return false;
            }

            mValidBaseVariantCollection.Add(mValidBaseVariant);
			
			// With a partner, one command puts two entries into the collection.
			if (mPartnerValidBaseVariant != null)
            {
				mValidBaseVariantCollection.Add(mPartnerValidBaseVariant);
			}
            return true;
        }

        public override bool Undo()
        {
            // Only the collection is checked here; Remove is then issued for both variant fields.
            if (mValidBaseVariantCollection == null)
            {
                return false;
            }

            mValidBaseVariantCollection.Remove(mValidBaseVariant);
            mValidBaseVariantCollection.Remove(mPartnerValidBaseVariant);
            return true;
        }

        public override void InitializeCommandName()
        {
            CommandName = "New";
        }

        public override void InitializeComment()
        {
            Comment = "Valid Base Variant";
        }
    }
}
