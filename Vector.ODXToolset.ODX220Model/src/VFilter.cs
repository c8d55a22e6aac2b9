namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Base for address filters.
    /// </summary>
    public abstract class VFilter : VOdxElement
    {
        public VFilter(VOdxElement iParent)
            : base(iParent)
        {
        }
    }
}
