namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// A DIAG-COMM in place (service or single ECU job) or a reference to one.
    /// </summary>
    public interface IDiagCommProxy
    {
    }
}
