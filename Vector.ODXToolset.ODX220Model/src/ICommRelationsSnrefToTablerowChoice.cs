namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Communication relations of a diagnostic variable, or an SNREF to a table row.
    /// </summary>
    public interface ICommRelationsSnrefToTablerowChoice
    {
    }
}
