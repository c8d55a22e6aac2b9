namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Reference to a data object property or to a structure.
    /// </summary>
    public interface IDataObjectPropLinkStructureLinkChoice
    {
    }
}
