namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Ordered list of GATEWAY-LOGICAL-LINK-LINK elements; elements added take the list as parent.
    /// </summary>
    public class VGatewayLogicalLinkLinkCollection : VOdxElementCollection<VGatewayLogicalLinkLink>
    {
        public VGatewayLogicalLinkLinkCollection(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitGatewayLogicalLinkLinkCollection(this); }
    }
}
