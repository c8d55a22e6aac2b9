namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Ordered list of LOGICAL-LINK elements; elements added take the list as parent.
    /// </summary>
    public class VLogicalLinkCollection : VOdxElementCollection<VLogicalLink>
    {
        public VLogicalLinkCollection(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitLogicalLinkCollection(this); }
    }
}
