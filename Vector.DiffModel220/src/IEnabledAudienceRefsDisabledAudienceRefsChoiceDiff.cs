	/*
	 * Diff element offering either an enabled-audience-refs collection diff or a
	 * disabled-audience-refs collection diff, each paired with a test.
	 */
	namespace Vector.DiffModel220
{




    public interface IEnabledAudienceRefsDisabledAudienceRefsChoiceDiff : IDiffElement
    {
	
    bool IsEnabledAudienceRefs();
	EnabledAudienceRefCollectionDiff GetAsEnabledAudienceRefs();
    bool IsDisabledAudienceRefs();
	DisabledAudienceRefCollectionDiff GetAsDisabledAudienceRefs();
    }


}
