namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Reference to an input or to an output parameter interface.
    /// </summary>
    public interface IInParamIfLinkOutParamIfLinkChoice
    {
    }
}
