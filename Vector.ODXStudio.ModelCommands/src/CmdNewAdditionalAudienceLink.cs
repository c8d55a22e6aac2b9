/*
 * Command that adds one additional audience link to an audience reference collection and removes
 * it again on undo. The target is held as a general VOdxElement. Its runtime type, enabled or
 * disabled audience reference collection, decides which collection's Add or Remove is called. Any
 * other element type makes Execute and Undo return false without changing the model.
 */
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    public class CmdNewAdditionalAudienceLink : Command
    {
        /// <summary>
        /// The link added by Execute and the one Undo looks for when removing.
        /// </summary>
        private readonly VAdditionalAudienceLink mAdditionalAudienceLink;
        private readonly VOdxElement mOdxElement;

        public CmdNewAdditionalAudienceLink(VOdxElement iOdxElement, VAdditionalAudienceLink iNewAdditionalAudienceLink, ModelCategory iImpacts)
            : base(iOdxElement, iImpacts)
        {
            mOdxElement = iOdxElement;
            mAdditionalAudienceLink = iNewAdditionalAudienceLink;

            InitializeComment();
        }

        public override bool Execute()
        {
            // Both branches add the same link; only the cast differs, because the two collection
            // types are handled separately.
            if (mOdxElement is VEnabledAudienceRefCollection)
            {
                ((VEnabledAudienceRefCollection) mOdxElement).Add(mAdditionalAudienceLink);
            }
            else if (mOdxElement is VDisabledAudienceRefCollection)
            {
                ((VDisabledAudienceRefCollection) mOdxElement).Add(mAdditionalAudienceLink);
            }
            else
            {
                // Neither collection type, so nothing was added and the caller is told the command
                // did not run.
                return false;
            }

            return true;
        }

        public override bool Undo()
        {
            // Undo uses the same type test as Execute, so it removes from the collection the link
            // was added to.
            if (mOdxElement is VEnabledAudienceRefCollection)
            {
                ((VEnabledAudienceRefCollection) mOdxElement).Remove(mAdditionalAudienceLink);
            }
            else if (mOdxElement is VDisabledAudienceRefCollection)
            {
                ((VDisabledAudienceRefCollection) mOdxElement).Remove(mAdditionalAudienceLink);
            }
            else
            {
                return false;
            }


            return true;
        }

        public override void InitializeCommandName()
        {
            CommandName = "Adding of an Additional Audience Odxlink";
        }

        public override void InitializeComment()
        {
            // No extra detail is shown for this command beyond its fixed name.
            Comment = string.Empty;
        }
    }
}
