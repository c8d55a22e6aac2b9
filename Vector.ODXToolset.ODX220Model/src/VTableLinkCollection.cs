namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Ordered list of TABLE-LINK elements; elements added take the list as parent.
    /// </summary>
    public class VTableLinkCollection : VOdxElementCollection<VTableLink>
    {
        public VTableLinkCollection(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitTableLinkCollection(this); }
    }
}
