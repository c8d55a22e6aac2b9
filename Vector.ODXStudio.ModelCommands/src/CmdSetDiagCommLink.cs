/*
 * Replaces the diag-comm link held by one of many element kinds, or swaps one link for another
 * inside a VDiagCommProxyCollection, and keeps the old link for Undo. Execute picks the getter and
 * setter pair by the element's runtime type, and Undo writes the old link back through the same
 * setter. A VDynIdDefModeInfo holds three message links, so for that type the ODX tag chooses the
 * slot. The collection branch never reads an old link itself; it uses the one passed to the
 * four-argument constructor. Both constructors set the comment at once, and it stays empty.
 */
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    /// <summary>
    /// Command to set a DiagCommRef or DiagCommSnref
    /// </summary>
    public class CmdSetDiagCommLink : Command
    {
        /// <summary>
        /// Execute overwrites this in every branch except the collection one. There it must come
        /// from the four-argument constructor, because it names the entry to remove.
        /// </summary>
        private VDiagCommLink mOldDiagCommLink;
        private readonly VDiagCommLink mNewDiagCommLink;
        /// <summary>
        /// The runtime type of this element, tested in order, decides the branch in Execute and in
        /// Undo.
        /// </summary>
        private readonly VOdxElement mOdxElement;

        public CmdSetDiagCommLink(VOdxElement iOdxElement, VDiagCommLink iNewDiagCommLink, ModelCategory iImpacts)
            : base(iOdxElement, iImpacts)
        {
            mOdxElement = iOdxElement;
            mNewDiagCommLink = iNewDiagCommLink;
            // The comment is set at construction, not in Execute, and for this command it is
            // always empty.
            InitializeComment();
        }

        public CmdSetDiagCommLink(
            VOdxElement iOdxElement,
            VDiagCommLink iNewDiagCommLink,
            VDiagCommLink iOldDiagCommLink,
            ModelCategory iImpacts)
            : base(iOdxElement, iImpacts)
        {
            mOdxElement = iOdxElement;
            mNewDiagCommLink = iNewDiagCommLink;
            // The supplied old link is used by the collection swap and, when the new link is null,
            // to choose the dynamic-message slot. The other branches replace it with the value
            // they read from the element.
            mOldDiagCommLink = iOldDiagCommLink;
            InitializeComment();
        }

        public override bool Execute()
        {
            if (mOdxElement is VCommRelation)
            {
                mOldDiagCommLink = (mOdxElement as VCommRelation).GetDiagCommLink();
                (mOdxElement as VCommRelation).SetDiagCommLink(mNewDiagCommLink);
            }
            else if (mOdxElement is VDynIdDefModeInfo)
            {
                // The three dynamic-message links sit on one element, so the link's ODX tag, not
                // the element type, chooses the slot that is read and written.
                VDynIdDefModeInfo tDynIdDefModeInfo = mOdxElement as VDynIdDefModeInfo;
                // A new link with none of the six tags changes nothing, yet Execute still returns
                // true. A null new link takes the tag of the supplied old link, if any.
                VOdxTagEnum tTag = mNewDiagCommLink != null ? mNewDiagCommLink.GetOdxTag()
                    : mOldDiagCommLink != null ? mOldDiagCommLink.GetOdxTag() : mOdxElement.GetOdxTag();
                // Example: a new link tagged READ_DYN_DEFINED_MESSAGE_SNREF goes into the read
                // slot, and the link that was in the read slot becomes the saved old link.
                if (tTag == VOdxTagEnum.CLEAR_DYN_DEFINED_MESSAGE_REF ||
                    tTag == VOdxTagEnum.CLEAR_DYN_DEFINED_MESSAGE_SNREF)
                {
                    mOldDiagCommLink = tDynIdDefModeInfo.GetClearDynDefMessageRef();
                    tDynIdDefModeInfo.SetClearDynDefMessageRef(mNewDiagCommLink);
                }
                else if (tTag == VOdxTagEnum.READ_DYN_DEFINED_MESSAGE_REF ||
                    tTag == VOdxTagEnum.READ_DYN_DEFINED_MESSAGE_SNREF)
                {
                    mOldDiagCommLink = tDynIdDefModeInfo.GetReadDynDefMessageRef();
                    tDynIdDefModeInfo.SetReadDynDefMessageRef(mNewDiagCommLink);
                }
                else if (tTag == VOdxTagEnum.DYN_DEFINED_MESSAGE_REF ||
                    tTag == VOdxTagEnum.DYN_DEFINED_MESSAGE_SNREF)
                {
                    mOldDiagCommLink = tDynIdDefModeInfo.GetDynDefMessageRef();
                    tDynIdDefModeInfo.SetDynDefMessageRef(mNewDiagCommLink);
                }
            }
            else if (mOdxElement is VIdentDesc)
            {
                mOldDiagCommLink = (mOdxElement as VIdentDesc).GetDiagCommSnref();
                (mOdxElement as VIdentDesc).SetDiagCommSnref(mNewDiagCommLink);
            }
            else if (mOdxElement is VFunctionDiagCommConnector)
            {
                mOldDiagCommLink = (mOdxElement as VFunctionDiagCommConnector).GetDiagCommRef();
                (mOdxElement as VFunctionDiagCommConnector).SetDiagCommRef(mNewDiagCommLink);
            }
            else if (mOdxElement is VMatchingBaseVariantParameter)
            {
                mOldDiagCommLink = (mOdxElement as VMatchingBaseVariantParameter).GetDiagCommSnref();
                (mOdxElement as VMatchingBaseVariantParameter).SetDiagCommSnref(mNewDiagCommLink);
            }
            else if (mOdxElement is VReadDiagCommConnector)
            {
                mOldDiagCommLink = (mOdxElement as VReadDiagCommConnector).GetDiagCommLink();
                (mOdxElement as VReadDiagCommConnector).SetDiagCommLink(mNewDiagCommLink);
            }
            else if (mOdxElement is VSubComponentParamConnector)
            {
                mOldDiagCommLink = (mOdxElement as VSubComponentParamConnector).GetDiagCommSnref();
                (mOdxElement as VSubComponentParamConnector).SetDiagCommSnref(mNewDiagCommLink);
            }
            else if (mOdxElement is VTableDiagCommConnector)
            {
                mOldDiagCommLink = (mOdxElement as VTableDiagCommConnector).GetDiagCommLink();
                (mOdxElement as VTableDiagCommConnector).SetDiagCommLink(mNewDiagCommLink);
            }
            else if (mOdxElement is VWriteDiagCommConnector)
            {
                mOldDiagCommLink = (mOdxElement as VWriteDiagCommConnector).GetDiagCommLink();
                (mOdxElement as VWriteDiagCommConnector).SetDiagCommLink(mNewDiagCommLink);
            }
            else if (mOdxElement is VMatchingParameter)
            {
                mOldDiagCommLink = (mOdxElement as VMatchingParameter).GetDiagCommSnref();
                (mOdxElement as VMatchingParameter).SetDiagCommSnref(mNewDiagCommLink);
            }
            else if (mOdxElement is VNotInheritedDiagComm)
            {
                mOldDiagCommLink = (mOdxElement as VNotInheritedDiagComm).GetDiagCommSnref();
                (mOdxElement as VNotInheritedDiagComm).SetDiagCommSnref(mNewDiagCommLink);
            }
            else if (mOdxElement is VSessionDesc)
            {
                mOldDiagCommLink = (mOdxElement as VSessionDesc).GetDiagCommSnref();
                (mOdxElement as VSessionDesc).SetDiagCommSnref(mNewDiagCommLink);
            }
            else if (mOdxElement is VDiagCommProxyCollection)
            {
                // The collection is changed only when it contains the old link. Otherwise nothing
                // changes, yet Execute still returns true.
                VDiagCommProxyCollection tCol = mOdxElement as VDiagCommProxyCollection;
                if (tCol.Contains(mOldDiagCommLink))
                {
                    // Remove runs before Add, so the old entry is gone before the new one is
                    // added.
                    tCol.Remove(mOldDiagCommLink);
                    tCol.Add(mNewDiagCommLink);
                }
            }
            else
            {
                // An unsupported element type leaves the model unchanged and reports failure.
                return false;
            }
            return true;
        }

        public override bool Undo()
        {
            if (mOdxElement is VCommRelation)
            {
                (mOdxElement as VCommRelation).SetDiagCommLink(mOldDiagCommLink);
            }
            else if (mOdxElement is VDynIdDefModeInfo)
            {
                // The same tag rule as in Execute picks the slot, so the old link returns to the
                // slot it came from.
                VDynIdDefModeInfo tDynIdDefModeInfo = mOdxElement as VDynIdDefModeInfo;
                // The target slot comes from the new link's tag again. When the new link is null,
                // the old link's tag is used instead, or the element's own tag when both are null,
                // and no message link changes unless that tag is one of the six.
                VOdxTagEnum tTag = mNewDiagCommLink != null ? mNewDiagCommLink.GetOdxTag()
                    : mOldDiagCommLink != null ? mOldDiagCommLink.GetOdxTag() : mOdxElement.GetOdxTag();
                if (tTag == VOdxTagEnum.CLEAR_DYN_DEFINED_MESSAGE_REF ||
                    tTag == VOdxTagEnum.CLEAR_DYN_DEFINED_MESSAGE_SNREF)
                {
                    tDynIdDefModeInfo.SetClearDynDefMessageRef(mOldDiagCommLink);
                }
                else if (tTag == VOdxTagEnum.READ_DYN_DEFINED_MESSAGE_REF ||
                    tTag == VOdxTagEnum.READ_DYN_DEFINED_MESSAGE_SNREF)
                {
                    tDynIdDefModeInfo.SetReadDynDefMessageRef(mOldDiagCommLink);
                }
                else if (tTag == VOdxTagEnum.DYN_DEFINED_MESSAGE_REF ||
                    tTag == VOdxTagEnum.DYN_DEFINED_MESSAGE_SNREF)
                {
                    tDynIdDefModeInfo.SetDynDefMessageRef(mOldDiagCommLink);
                }
            }
            else if (mOdxElement is VFunctionDiagCommConnector)
            {
                (mOdxElement as VFunctionDiagCommConnector).SetDiagCommRef(mOldDiagCommLink);
            }
            else if (mOdxElement is VMatchingBaseVariantParameter)
            {
                (mOdxElement as VMatchingBaseVariantParameter).SetDiagCommSnref(mOldDiagCommLink);
            }
            else if (mOdxElement is VReadDiagCommConnector)
            {
                (mOdxElement as VReadDiagCommConnector).SetDiagCommLink(mOldDiagCommLink);
            }
            else if (mOdxElement is VSubComponentParamConnector)
            {
                (mOdxElement as VSubComponentParamConnector).SetDiagCommSnref(mOldDiagCommLink);
            }
            else if (mOdxElement is VTableDiagCommConnector)
            {
                (mOdxElement as VTableDiagCommConnector).SetDiagCommLink(mOldDiagCommLink);
            }
            else if (mOdxElement is VWriteDiagCommConnector)
            {
                (mOdxElement as VWriteDiagCommConnector).SetDiagCommLink(mOldDiagCommLink);
            }
            else if (mOdxElement is VIdentDesc)
            {
                (mOdxElement as VIdentDesc).SetDiagCommSnref(mOldDiagCommLink);
            }
            else if (mOdxElement is VMatchingParameter)
            {
                (mOdxElement as VMatchingParameter).SetDiagCommSnref(mOldDiagCommLink);
            }
            else if (mOdxElement is VNotInheritedDiagComm)
            {
                (mOdxElement as VNotInheritedDiagComm).SetDiagCommSnref(mOldDiagCommLink);
            }
            else if (mOdxElement is VSessionDesc)
            {
                (mOdxElement as VSessionDesc).SetDiagCommSnref(mOldDiagCommLink);
            }
            else if (mOdxElement is VDiagCommProxyCollection)
            {
                // Undo checks only whether the new link is in the collection, not whether Execute
                // actually swapped. If the new link was already present, it is still replaced by
                // the old link.
                VDiagCommProxyCollection tCol = mOdxElement as VDiagCommProxyCollection;
                if (tCol.Contains(mNewDiagCommLink))
                {
                    tCol.Remove(mNewDiagCommLink);
                    tCol.Add(mOldDiagCommLink);
                }
            }
            else
            {
                // Returns false, without any change, for element types that Execute also rejects.
                return false;
            }
            return true;
        }

        public override void InitializeCommandName()
        {
            CommandName = "Setting of DiagComm Link";
        }

        /// <summary>
        /// Sealed because both constructors call it; the comment stays empty.
        /// </summary>
        public sealed override void InitializeComment()
        {
            Comment = string.Empty;
        }
    }
}
