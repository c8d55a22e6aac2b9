/*
 * Compares two VGatewayLogicalLinkLink elements and keeps two children in the inherited
 * mProperties map. Link is held as the ILinkDiff interface, and GatewayLogicalLink is the diff of
 * the gateway logical link itself. Typed Left and Right views cast the shared mLeft and mRight
 * fields, and the Accept overloads route a visitor either to this diff or to the underlying
 * element.
 */
using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
    public class GatewayLogicalLinkLinkDiff : OdxElementDiff, IDiffElement
    {
        public ILinkDiff Link
        {
            get
            {
                IDiffElement element = null;
                if (mProperties != null)
                    mProperties.TryGetValue("Link", out element);
                // Returns the entry as ILinkDiff, so any stored diff that implements that
                // interface is accepted; anything else yields null.
                return element as ILinkDiff;
            }
            set
            {
                mProperties["Link"] = value;
            }
        }

        public GatewayLogicalLinkDiff GatewayLogicalLink
        {
            get
            {
                IDiffElement element = null;
                if (mProperties != null)
                    mProperties.TryGetValue("GatewayLogicalLink", out element);
                // Null unless the "GatewayLogicalLink" entry is a GatewayLogicalLinkDiff.
                return element as GatewayLogicalLinkDiff;
            }
            set
            {
                mProperties["GatewayLogicalLink"] = value;
            }
        }

        public VGatewayLogicalLinkLink Left
        {
            get
            {
                // Returns null when mLeft is not a VGatewayLogicalLinkLink.
                return mLeft as VGatewayLogicalLinkLink;
            }
            set
            {
                mLeft = value;
            }
        }

        public VGatewayLogicalLinkLink Right
        {
            get
            {
                return mRight as VGatewayLogicalLinkLink;
            }
            set
            {
                mRight = value;
            }
        }

        public GatewayLogicalLinkLinkDiff(VGatewayLogicalLinkLink left, VGatewayLogicalLinkLink right, DiffResult result)
            : base(left, right, result)
        {
        }

        public GatewayLogicalLinkLinkDiff(VGatewayLogicalLinkLink left, VGatewayLogicalLinkLink right)
            : this(left, right, DiffResult.Unknown)
        {
        }
        /// <summary>
        /// Leaves both sides null with an Unknown result.
        /// </summary>
        private GatewayLogicalLinkLinkDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(Vector.DiffModel220.OdxDiffModelVisitor visitor)
        {
            visitor.VisitGatewayLogicalLinkLink(this);
        }
        public override void Accept(VOdxElementVisitor visitor)
        {
            // Added picks Right; all other results pick Left.
            if(this.Result == DiffResult.Added)
                visitor.VisitGatewayLogicalLinkLink(this.Right);
            else
                visitor.VisitGatewayLogicalLinkLink(this.Left);
        }
    }
}
