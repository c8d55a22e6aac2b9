namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for abstract element BASE-VALUE.
    /// </summary>
    public abstract class VBaseValue : VOdxElement
    {
        public VBaseValue(VOdxElement iParent)
            : base(iParent)
        {
        }
    }
}
