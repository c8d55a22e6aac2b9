	/*
	 * Diff element exposing an all-value or a DTC-values alternative, each with a test and a typed
	 * getter.
	 */
	namespace Vector.DiffModel220
{




    public interface IAllValueDtcValuesChoiceDiff : IDiffElement
    {
	
    bool IsAllValue();
	AllValueDiff GetAsAllValue();
    bool IsDtcValues();
	UIntCollectionDiff GetAsDtcValues();
    }


}
