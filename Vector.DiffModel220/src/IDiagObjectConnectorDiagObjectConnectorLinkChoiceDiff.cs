	/*
	 * Diff element holding either an inline diag-object-connector diff or a link diff to one, each
	 * with a test.
	 */
	namespace Vector.DiffModel220
{




    public interface IDiagObjectConnectorDiagObjectConnectorLinkChoiceDiff : IDiffElement
    {
	
    bool IsDiagObjectConnector();
	DiagObjectConnectorDiff GetAsDiagObjectConnector();
    bool IsDiagObjectConnectorRef();
	DiagObjectConnectorLinkDiff GetAsDiagObjectConnectorRef();
    }


}
