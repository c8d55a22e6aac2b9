/*
 * A special data group: an optional caption, an optional si string and an ordered list of SD and
 * SDG entries, so groups can nest inside groups. As the SDG branch of ISdgSdChoice it reports
 * IsSdg as true and returns itself from GetAsSdg.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for element SDG.
    /// </summary>
    public class VSdg : VSpecialData, ISdgSdChoice
    {
        /// <summary>
        /// Holds either a VSdgCaption or a VSdgCaptionLink. IsSdgCaption and IsSdgCaptionRef tell
        /// which one it is.
        /// </summary>
        protected ISdgCaptionLinkSdgCaptionChoice mSdgCaptionLinkSdgCaptionChoice;
        protected string mSi;
        protected VSdgSdChoiceCollection mSdgSdChoiceCollection;

        public VSdg(VOdxElement iParent)
            : base(iParent)
        {
            // Created here with this group as its parent, so the list exists from construction.
            // There is no setter for it.
            mSdgSdChoiceCollection = new VSdgSdChoiceCollection(this);
        }

        public ISdgCaptionLinkSdgCaptionChoice GetSdgCaptionLinkSdgCaptionChoice() { return mSdgCaptionLinkSdgCaptionChoice; }
        public void SetSdgCaptionLinkSdgCaptionChoice(ISdgCaptionLinkSdgCaptionChoice iSdgCaptionLinkSdgCaptionChoice) { mSdgCaptionLinkSdgCaptionChoice = iSdgCaptionLinkSdgCaptionChoice; }
        public bool HasSdgCaptionLinkSdgCaptionChoice() { return mSdgCaptionLinkSdgCaptionChoice != null; }

        public string GetSi() { return mSi; }
        public void SetSi(string iSi) { mSi = iSi; }
        public bool HasSi() { return mSi != null; }

        public VSdgSdChoiceCollection SdgSdChoiceCollection() { return mSdgSdChoiceCollection; }

        public VSdg GetAsSdg() { return this; }

        public bool IsSdg() { return true; }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitSdg(this); }

        /// <summary>
        /// The base step runs first, then the caption choice and the entry list are reassigned from
        /// CloneChild.
        /// </summary>
        internal override void CloneChildren()
        {
            base.CloneChildren();
            mSdgCaptionLinkSdgCaptionChoice = CloneChild(mSdgCaptionLinkSdgCaptionChoice);
            mSdgSdChoiceCollection = CloneChild(mSdgSdChoiceCollection);
        }
    }
}
