namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for abstract element PARENT-REF.
    /// </summary>
    public abstract class VParentRef : VOdxlink
    {
        public VParentRef(VOdxElement iParent)
            : base(iParent)
        {
        }
    }
}
