namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// A DTC in place or a reference to one.
    /// </summary>
    public interface IDtcProxy
    {
        VDtc GetAsDtc();

        VDtcLink GetAsDtcRef();

        bool IsDtc();
    }
}
