namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Ordered list of SDG elements; elements added take the list as parent.
    /// </summary>
    public class VSdgCollection : VOdxElementCollection<VSdg>
    {
        public VSdgCollection(VOdxElement iParent)
            : base(iParent)
        {
        }

        public VSdgCollection Clone(VOdxElement iParent) { return (VSdgCollection)CloneTo(iParent); }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitSdgCollection(this); }
    }
}
