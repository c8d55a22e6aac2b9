namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Ordered list of PHYSICAL-DIMENSION elements; elements added take the list as parent.
    /// </summary>
    public class VPhysicalDimensionCollection : VOdxElementCollection<VPhysicalDimension>
    {
        public VPhysicalDimensionCollection(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitPhysicalDimensionCollection(this); }
    }
}
