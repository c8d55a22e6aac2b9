	/*
	 * Diff element holding either an SDG-caption reference link diff or an inline SDG-caption
	 * diff.
	 */
	namespace Vector.DiffModel220
{




    public interface ISdgCaptionLinkSdgCaptionChoiceDiff : IDiffElement
    {
	
    bool IsSdgCaptionRef();
	SdgCaptionLinkDiff GetAsSdgCaptionRef();
    bool IsSdgCaption();
	SdgCaptionDiff GetAsSdgCaption();
    }


}
