	/*
	 * Diff element for a link given as an odxlink, an snref or an snpathref, each with a test.
	 */
	namespace Vector.DiffModel220
{




    public interface ILinkDiff : IDiffElement
    {
	
    bool IsOdxlink();
	OdxlinkDiff GetAsOdxlink();
    bool IsSnref();
	SnrefDiff GetAsSnref();
    bool IsSnpathref();
	SnpathrefDiff GetAsSnpathref();
    }


}
