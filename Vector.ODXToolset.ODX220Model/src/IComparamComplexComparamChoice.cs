namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// A simple or a complex communication parameter.
    /// </summary>
    public interface IComparamComplexComparamChoice
    {
        bool IsComparam();
    }
}
