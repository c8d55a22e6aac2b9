namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Link to an element, held either as an ODXLINK or as an SNREF.
    /// </summary>
    public interface ILink
    {
        VSnref GetAsSnref();
    }
}
