	/*
	 * Diff element holding either a DTC reference link diff or an inline DTC diff.
	 */
	namespace Vector.DiffModel220
{




    public interface IDtcProxyDiff : IDiffElement
    {
	
    bool IsDtcRef();
	DtcLinkDiff GetAsDtcRef();
    bool IsDtc();
	DtcDiff GetAsDtc();
    }


}
