namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Ordered list of SEGMENT elements; elements added take the list as parent.
    /// </summary>
    public class VSegmentCollection : VOdxElementCollection<VSegment>
    {
        public VSegmentCollection(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitSegmentCollection(this); }
    }
}
