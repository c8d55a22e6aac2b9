using System.Collections.Generic;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ODXHelpers
{
    /// <summary>
    /// Visitor that gives the elements with an ID inside a config data dictionary spec IDs that
    /// follow the ID of the element that owns the spec: the owner's ID, a dot and the element's
    /// short name. IDs are read and written through IdHelper.
    /// </summary>
    public class OpSetIds : VOdxElementVisitor
    {
        private readonly Dictionary<string, string> mRenamedIds;
        private readonly string mId;
        private readonly bool mOnlyEmptyIds;

        /// <param name="iRenamedIds">Collects old ID -> new ID for every ID that is replaced; may be null.</param>
        /// <param name="iId">The ID the new IDs follow.</param>
        /// <param name="iOnlyEmptyIds">True to give IDs only to elements that have none yet.</param>
        public OpSetIds(Dictionary<string, string> iRenamedIds, string iId, bool iOnlyEmptyIds)
        {
            mRenamedIds = iRenamedIds;
            mId = iId;
            mOnlyEmptyIds = iOnlyEmptyIds;
        }

        public override void VisitConfigDataDictionarySpec(VConfigDataDictionarySpec visited)
        {
            if (visited.HasUnitSpec())
            {
                visited.GetUnitSpec().Accept(this);
            }
        }

        public override void VisitUnitSpec(VUnitSpec visited)
        {
            foreach (VSdg sdg in visited.SdgCollection())
            {
                sdg.Accept(this);
            }
        }

        public override void VisitSdg(VSdg visited)
        {
            ISdgCaptionLinkSdgCaptionChoice caption = visited.GetSdgCaptionLinkSdgCaptionChoice();
            if (caption != null && caption.IsSdgCaption())
            {
                SetId(caption.GetAsSdgCaption());
            }
            foreach (ISdgSdChoice choice in visited.SdgSdChoiceCollection())
            {
                if (choice.IsSdg())
                {
                    choice.GetAsSdg().Accept(this);
                }
            }
        }

        private void SetId(VQualified element)
        {
            string oldId = IdHelper.GetId(element);
            if (mOnlyEmptyIds && !string.IsNullOrEmpty(oldId))
            {
                return;
            }
            string newId = mId + "." + element.GetShortName();
            if (IdHelper.SetId(newId, element) && mRenamedIds != null && !string.IsNullOrEmpty(oldId))
            {
                mRenamedIds[oldId] = newId;
            }
        }
    }
}
