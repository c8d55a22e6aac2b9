/*
 * Command that replaces one additional audience link with another at the same position in an
 * enabled or disabled audience reference collection. The parent arrives through its choice
 * interface and is cast to VOdxElement for the base constructor. Execute uses GetIndexOf to find
 * the old link's index and writes the new link into that slot. Undo finds the new link and writes
 * the old one back into its slot, so the order of the other links is kept. Both links must be
 * non-null and the searched link present, otherwise the call returns false.
 */
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    public class CmdSetAdditionalAudienceLink : Command
    {
        /// <summary>
        /// Supplied by the caller rather than read from the parent; Execute fails if this link is
        /// not found in the collection.
        /// </summary>
        private VAdditionalAudienceLink mOldAdditionalAudienceLink;
        private readonly VAdditionalAudienceLink mNewAdditionalAudienceLink;
        /// <summary>
        /// Typed as the choice interface; only the two concrete collection types tested below are
        /// handled.
        /// </summary>
        private readonly IEnabledAudienceRefsDisabledAudienceRefsChoice mParent;

        public CmdSetAdditionalAudienceLink(IEnabledAudienceRefsDisabledAudienceRefsChoice iParent,
                                            VAdditionalAudienceLink iNewAdditionalAudienceLink,
                                            VAdditionalAudienceLink iOldAdditionalAudienceLink, ModelCategory iImpacts)
            : base((VOdxElement) iParent, iImpacts)
        {
            mParent = iParent;
            mNewAdditionalAudienceLink = iNewAdditionalAudienceLink;
            mOldAdditionalAudienceLink = iOldAdditionalAudienceLink;
            InitializeComment();
        }

        public override bool Execute()
        {
            if (mOldAdditionalAudienceLink == null)
            {
                return false;
            }

            if (mNewAdditionalAudienceLink == null)
            {
                return false;
            }

            // Position of the old link. For example, with links [A, B, C] and old link B, lIndex2
            // is 1, so the new link takes slot 1 while A and C stay where they are.
            int lIndex2 = GetIndexOf(mOldAdditionalAudienceLink);
            // -1 means the link is absent or the parent is null, so nothing is replaced.
            if (lIndex2 < 0)
            {
                return false;
            }
            if (mParent is VEnabledAudienceRefCollection)
            {
                ((VEnabledAudienceRefCollection) mParent)[lIndex2] = mNewAdditionalAudienceLink;
            }
            else if (mParent is VDisabledAudienceRefCollection)
            {
                ((VDisabledAudienceRefCollection)mParent)[lIndex2] = mNewAdditionalAudienceLink;
            }
            else
            {
                return false;
            }

            return true;
        }

        public override bool Undo()
        {
            if (mOldAdditionalAudienceLink == null)
            {
                return false;
            }

            if (mNewAdditionalAudienceLink == null)
            {
                return false;
            }

            // Undo searches for the new link, which Execute placed, and puts the old link back at
            // that same index.
            int lIndex2 = GetIndexOf(mNewAdditionalAudienceLink);
            if (lIndex2 < 0)
            {
                return false;
            }
            if (mParent is VEnabledAudienceRefCollection)
            {
                ((VEnabledAudienceRefCollection) mParent)[lIndex2] = mOldAdditionalAudienceLink;
            }
            else if (mParent is VDisabledAudienceRefCollection)
            {
                ((VDisabledAudienceRefCollection) mParent)[lIndex2] = mOldAdditionalAudienceLink;
            }
            else
            {
                return false;
            }

            return true;
        }

        public override void InitializeCommandName()
        {
            CommandName = "Changing of AdditionalAudienceLink";
        }

        public override void InitializeComment()
        {
            Comment = string.Empty;
        }

        /// <summary>
        /// Linear search from index 0 using Equals, returning the first match or -1. If a link
        /// occurs twice, only its first slot is ever replaced.
        /// </summary>
        private int GetIndexOf(VAdditionalAudienceLink iAdditionalAudienceLink)
        {
            if (mParent == null)
            {
                return -1;
            }

            if (iAdditionalAudienceLink == null)
            {
                return -1;
            }

            if (mParent is VEnabledAudienceRefCollection)
            {
                for (int lIndex = 0; lIndex < ((VEnabledAudienceRefCollection) mParent).Count(); lIndex++)
                {
                    VAdditionalAudienceLink lAdditionalAudienceLink = ((VEnabledAudienceRefCollection) mParent)[lIndex];
                    // The match follows VAdditionalAudienceLink's Equals, so what counts as the
                    // same link is decided by that type.
                    if (lAdditionalAudienceLink.Equals(iAdditionalAudienceLink))
                    {
                        return lIndex;
                    }
                }
                return -1;
            }
            if (mParent is VDisabledAudienceRefCollection)
            {
                for (int lIndex = 0; lIndex < ((VDisabledAudienceRefCollection)mParent).Count(); lIndex++)
                {
                    VAdditionalAudienceLink lAdditionalAudienceLink = ((VDisabledAudienceRefCollection)mParent)[lIndex];
                    if (lAdditionalAudienceLink.Equals(iAdditionalAudienceLink))
                    {
                        return lIndex;
                    }
                }
                return -1;
            }
            // Any other parent type yields -1, which Execute and Undo treat as not found.
            return -1;
        }
    }
}
