	/*
	 * Diff element over in-param and out-param links, each as snref or snpathref; both forms of a
	 * kind share one diff type, so the Is tests tell them apart.
	 */
	namespace Vector.DiffModel220
{




    public interface IInParamIfLinkOutParamIfLinkChoiceDiff : IDiffElement
    {
	
    bool IsInParamIfSnref();
	InParamIfLinkDiff GetAsInParamIfSnref();
    bool IsInParamIfSnpathref();
	InParamIfLinkDiff GetAsInParamIfSnpathref();
    bool IsOutParamIfSnref();
	OutParamIfLinkDiff GetAsOutParamIfSnref();
    bool IsOutParamIfSnpathref();
	OutParamIfLinkDiff GetAsOutParamIfSnpathref();
    }


}
