namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// DTCs an ENV-DATA applies to: all of them or a list of values.
    /// </summary>
    public interface IAllValueDtcValuesChoice
    {
        bool IsAllValue();

        bool IsDtcValues();
    }
}
