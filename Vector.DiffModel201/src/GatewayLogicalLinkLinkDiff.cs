/*
 * Holds two compared gateway logical link links with their DiffResult, exposing each side typed
 * over the base fields and dispatching the diff or one side to a visitor.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for gateway logical link link
    /// </summary>
    public class GatewayLogicalLinkLinkDiff : OdxElementDiff, IDiffElement
    {
        /// <summary>
        /// The getter casts with as, giving null for an unset or differently typed mLeft; Right
        /// mirrors it on mRight.
        /// </summary>
        public new VGatewayLogicalLinkLink Left
        {
            get { return mLeft as VGatewayLogicalLinkLink; }
            set { mLeft = value; }
        }

        public new VGatewayLogicalLinkLink Right
        {
            get { return mRight as VGatewayLogicalLinkLink; }
            set { mRight = value; }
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
        /// Parameterless: null sides and an Unknown result.
        /// </summary>
        private GatewayLogicalLinkLinkDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            // Passes the diff itself, so the model visitor gets both sides and the result.
            visitor.VisitGatewayLogicalLinkLink(this);
        }

        /// <summary>
        /// Only Added makes the visitor see Right; every other result shows it Left.
        /// </summary>
        public override void Accept(VOdxElementVisitor visitor)
        {
            if (Result == DiffResult.Added)
            {
                visitor.VisitGatewayLogicalLinkLink(Right);
            }
            else
            {
                visitor.VisitGatewayLogicalLinkLink(Left);
            }
        }
    }
}
