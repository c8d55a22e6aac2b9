	/*
	 * Diff element over four link alternatives; the ref and snref forms of each kind return the
	 * same diff type, so only the Is test tells them apart.
	 */
	namespace Vector.DiffModel220
{




    public interface IBasicStructureLinkEnvDataDescLinkChoiceDiff : IDiffElement
    {
	
    bool IsBasicStructureRef();
	BasicStructureLinkDiff GetAsBasicStructureRef();
    bool IsBasicStructureSnref();
	BasicStructureLinkDiff GetAsBasicStructureSnref();
    bool IsEnvDataDescRef();
	EnvDataDescLinkDiff GetAsEnvDataDescRef();
    bool IsEnvDataDescSnref();
	EnvDataDescLinkDiff GetAsEnvDataDescSnref();
    }


}
