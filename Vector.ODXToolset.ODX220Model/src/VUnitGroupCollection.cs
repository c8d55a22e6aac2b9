namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Ordered list of UNIT-GROUP elements; elements added take the list as parent.
    /// </summary>
    public class VUnitGroupCollection : VOdxElementCollection<VUnitGroup>
    {
        public VUnitGroupCollection(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitUnitGroupCollection(this); }
    }
}
