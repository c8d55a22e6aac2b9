/*
 * The reference branch of ISdgCaptionLinkSdgCaptionChoice, the mirror of VSdgCaption.
 * IsSdgCaptionRef is true and GetAsSdgCaptionRef returns this, while the inline getters give false
 * and null. It can also hold the target caption, which stays null until SetSdgCaption is called.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Reference to a SDG-CAPTION, held as an ODXLINK or SNREF.
    /// </summary>
    public class VSdgCaptionLink : VOdxElement, ISdgCaptionLinkSdgCaptionChoice
    {
        protected VSdgCaption mSdgCaption;

        public VSdgCaptionLink(VOdxElement iParent)
            : base(iParent)
        {
        }

        /// <summary>
        /// Null when no target has been set, so check HasSdgCaption first.
        /// </summary>
        public VSdgCaption GetSdgCaption() { return mSdgCaption; }
        public void SetSdgCaption(VSdgCaption iSdgCaption) { mSdgCaption = iSdgCaption; }
        public bool HasSdgCaption() { return mSdgCaption != null; }

        public VSdgCaption GetAsSdgCaption() { return null; }

        public VSdgCaptionLink GetAsSdgCaptionRef() { return this; }

        public bool IsSdgCaption() { return false; }

        public bool IsSdgCaptionRef() { return true; }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitSdgCaptionLink(this); }
    }
}
