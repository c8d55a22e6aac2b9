namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Ordered list of RELATED-DOC elements; elements added take the list as parent.
    /// </summary>
    public class VRelatedDocCollection : VOdxElementCollection<VRelatedDoc>
    {
        public VRelatedDocCollection(VOdxElement iParent)
            : base(iParent)
        {
        }

        public VRelatedDocCollection Clone(VOdxElement iParent) { return (VRelatedDocCollection)CloneTo(iParent); }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitRelatedDocCollection(this); }
    }
}
