namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for abstract element INFO-COMPONENT.
    /// </summary>
    public abstract class VInfoComponent : VQualified
    {
        public VInfoComponent(VOdxElement iParent)
            : base(iParent)
        {
        }
    }
}
