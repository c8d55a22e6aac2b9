/*
 * A named caption with an id. It is the inline branch of ISdgCaptionLinkSdgCaptionChoice:
 * IsSdgCaption is true, IsSdgCaptionRef is false, GetAsSdgCaption returns this and
 * GetAsSdgCaptionRef returns null.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for element SDG-CAPTION.
    /// </summary>
    public class VSdgCaption : VQualified, ISdgCaptionLinkSdgCaptionChoice
    {
        protected string mId;

        public VSdgCaption(VOdxElement iParent)
            : base(iParent)
        {
        }

        public string GetId() { return mId; }
        public void SetId(string iId) { mId = iId; }

        public VSdgCaption GetAsSdgCaption() { return this; }

        public VSdgCaptionLink GetAsSdgCaptionRef() { return null; }

        public bool IsSdgCaption() { return true; }

        public bool IsSdgCaptionRef() { return false; }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitSdgCaption(this); }
    }
}
