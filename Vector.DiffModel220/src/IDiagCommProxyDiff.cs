	/*
	 * Diff element standing for a diagnostic service, a single-ECU job or a diag-comm reference,
	 * each with its own test and getter.
	 */
	namespace Vector.DiffModel220
{




    public interface IDiagCommProxyDiff : IDiffElement
    {
	
    bool IsDiagService();
	DiagServiceDiff GetAsDiagService();
    bool IsSingleEcuJob();
	SingleEcuJobDiff GetAsSingleEcuJob();
    bool IsDiagCommRef();
	DiagCommLinkDiff GetAsDiagCommRef();
    }


}
