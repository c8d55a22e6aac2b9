namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Ordered list of IDENT-VALUE elements; elements added take the list as parent.
    /// </summary>
    public class VIdentValueCollection : VOdxElementCollection<VIdentValue>
    {
        public VIdentValueCollection(VOdxElement iParent)
            : base(iParent)
        {
        }

        public VIdentValueCollection Clone(VOdxElement iParent) { return (VIdentValueCollection)CloneTo(iParent); }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitIdentValueCollection(this); }
    }
}
