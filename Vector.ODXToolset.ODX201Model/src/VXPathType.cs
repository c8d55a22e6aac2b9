namespace Vector.ODXToolset.ODX201Model
{
    /// <summary>
    /// How GetXPath addresses an element inside its collection: by position ([n], the default) or,
    /// for a named element, by [SHORT-NAME='x'].
    /// </summary>
    public enum VXPathType
    {
        Positional,
        ShortName
    }
}
