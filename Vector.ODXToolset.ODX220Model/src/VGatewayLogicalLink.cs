/*
 * Extends the logical link model with one semantic string and routes visitors to
 * VisitGatewayLogicalLink. The string is null until SetSemantic is called and is stored without
 * any check.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for element GATEWAY-LOGICAL-LINK.
    /// </summary>
    public class VGatewayLogicalLink : VLogicalLink
    {
        protected string mSemantic;

        public VGatewayLogicalLink(VOdxElement iParent)
            : base(iParent)
        {
        }

        public string GetSemantic() { return mSemantic; }
        public void SetSemantic(string iSemantic) { mSemantic = iSemantic; }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitGatewayLogicalLink(this); }
    }
}
