namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Ordered list of PROTOCOL-LINK elements; elements added take the list as parent.
    /// </summary>
    public class VProtocolLinkCollection : VOdxElementCollection<VProtocolLink>
    {
        public VProtocolLinkCollection(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitProtocolLinkCollection(this); }
    }
}
