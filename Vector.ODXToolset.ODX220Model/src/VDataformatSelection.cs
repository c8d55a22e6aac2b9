namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Format of flash data (DATAFORMAT SELECTION).
    /// </summary>
    public enum VDataformatSelection
    {
        INTEL_HEX_DATAFORMAT,
        MOTOROLA_S_DATAFORMAT,
        BINARY_DATAFORMAT,
        USER_DEFINED_DATAFORMAT
    }
}
