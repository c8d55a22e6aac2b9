namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Reference to a multiple ECU job or to a DIAG-COMM.
    /// </summary>
    public interface IMultipleEcuJobLinkDiagCommLinkChoice
    {
    }
}
