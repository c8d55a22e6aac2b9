namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Caption of an SDG: in place or a reference to one.
    /// </summary>
    public interface ISdgCaptionLinkSdgCaptionChoice
    {
        VSdgCaption GetAsSdgCaption();

        VSdgCaptionLink GetAsSdgCaptionRef();

        bool IsSdgCaption();

        bool IsSdgCaptionRef();
    }
}
