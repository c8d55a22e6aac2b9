namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Layer that can take part in the inheritance hierarchy.
    /// </summary>
    public abstract class VHierarchyElement : VDiagLayer
    {
        public VHierarchyElement(VOdxElement iParent)
            : base(iParent)
        {
        }
    }
}
