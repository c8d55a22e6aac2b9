	/*
	 * Diff element holding either a multiple-ECU-job reference link diff or a diag-comm reference
	 * link diff.
	 */
	namespace Vector.DiffModel220
{




    public interface IMultipleEcuJobLinkDiagCommLinkChoiceDiff : IDiffElement
    {
	
    bool IsMultipleEcuJobRef();
	MultipleEcuJobLinkDiff GetAsMultipleEcuJobRef();
    bool IsDiagCommRef();
	DiagCommLinkDiff GetAsDiagCommRef();
    }


}
