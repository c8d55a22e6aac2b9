	/*
	 * Diff element over eight link alternatives in snref and snpathref forms for coded constants,
	 * values, physical constants and table keys; both forms of a kind share one diff type, so the
	 * Is tests tell the forms apart.
	 */
	namespace Vector.DiffModel220
{




    public interface ICodedConstLinkValueLinkPhysConstLinkTableKeyLinkChoiceDiff : IDiffElement
    {
	
    bool IsCodedConstSnref();
	CodedConstLinkDiff GetAsCodedConstSnref();
    bool IsCodedConstSnpathref();
	CodedConstLinkDiff GetAsCodedConstSnpathref();
    bool IsValueSnref();
	ValueLinkDiff GetAsValueSnref();
    bool IsValueSnpathref();
	ValueLinkDiff GetAsValueSnpathref();
    bool IsPhysConstSnref();
	PhysConstLinkDiff GetAsPhysConstSnref();
    bool IsPhysConstSnpathref();
	PhysConstLinkDiff GetAsPhysConstSnpathref();
    bool IsTableKeySnref();
	TableKeyLinkDiff GetAsTableKeySnref();
    bool IsTableKeySnpathref();
	TableKeyLinkDiff GetAsTableKeySnpathref();
    }


}
