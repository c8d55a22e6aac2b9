namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for abstract element SPECIAL-DATA.
    /// </summary>
    public abstract class VSpecialData : VOdxElement
    {
        public VSpecialData(VOdxElement iParent)
            : base(iParent)
        {
        }
    }
}
