namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Ordered list of PHYS-SEGMENT elements; elements added take the list as parent.
    /// </summary>
    public class VPhysSegmentCollection : VOdxElementCollection<VPhysSegment>
    {
        public VPhysSegmentCollection(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitPhysSegmentCollection(this); }
    }
}
