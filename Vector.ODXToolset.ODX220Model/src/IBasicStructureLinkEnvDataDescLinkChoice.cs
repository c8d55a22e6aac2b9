namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Reference to a basic structure or to an environment data description.
    /// </summary>
    public interface IBasicStructureLinkEnvDataDescLinkChoice
    {
    }
}
