namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Diagnostic object connector: in place or a reference to one.
    /// </summary>
    public interface IDiagObjectConnectorDiagObjectConnectorLinkChoice
    {
        VDiagObjectConnector GetAsDiagObjectConnector();

        VDiagObjectConnectorLink GetAsDiagObjectConnectorRef();

        bool IsDiagObjectConnector();

        bool IsDiagObjectConnectorRef();
    }
}
