namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Reference to a GATEWAY-LOGICAL-LINK, held as an ODXLINK or SNREF.
    /// </summary>
    public class VGatewayLogicalLinkLink : VOdxElement
    {
        public VGatewayLogicalLinkLink(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitGatewayLogicalLinkLink(this); }
    }
}
