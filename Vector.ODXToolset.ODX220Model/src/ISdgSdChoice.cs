namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Entry of an SDG: a nested SDG or an SD.
    /// </summary>
    public interface ISdgSdChoice
    {
        VSdg GetAsSdg();

        bool IsSdg();
    }
}
