namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Target of a table key: a table by ODXLINK or SNREF, or a table row reference.
    /// </summary>
    public interface IOdxlinkToTableSnrefToTableTableRowLinkChoice
    {
        VTableRowLink GetAsTableRowRef();
    }
}
