	/*
	 * Diff element that is either an SDG diff or an SD diff.
	 */
	namespace Vector.DiffModel220
{




    public interface ISdgSdChoiceDiff : IDiffElement
    {
	
    bool IsSdg();
	SdgDiff GetAsSdg();
    bool IsSd();
	SdDiff GetAsSd();
    }


}
