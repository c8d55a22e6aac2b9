namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Ordered list of MODIFICATION elements; elements added take the list as parent.
    /// </summary>
    public class VModificationCollection : VOdxElementCollection<VModification>
    {
        public VModificationCollection(VOdxElement iParent)
            : base(iParent)
        {
        }

        public VModificationCollection Clone(VOdxElement iParent) { return (VModificationCollection)CloneTo(iParent); }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitModificationCollection(this); }
    }
}
