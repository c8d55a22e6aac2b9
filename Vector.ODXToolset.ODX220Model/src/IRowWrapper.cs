namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// A table row in place or a reference to one.
    /// </summary>
    public interface IRowWrapper
    {
        VTableRow GetAsTableRow();

        VTableRowLink GetAsTableRowRef();

        bool IsTableRow();
    }
}
