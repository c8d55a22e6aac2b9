namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Content of a computation: compu scales or program code.
    /// </summary>
    public interface ICompuScalesProgCodeChoice
    {
        VProgCode GetAsProgCode();
    }
}
