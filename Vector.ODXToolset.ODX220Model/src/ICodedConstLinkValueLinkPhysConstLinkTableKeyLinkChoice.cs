namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Reference to a coded constant, physical constant or table key parameter.
    /// </summary>
    public interface ICodedConstLinkValueLinkPhysConstLinkTableKeyLinkChoice
    {
    }
}
