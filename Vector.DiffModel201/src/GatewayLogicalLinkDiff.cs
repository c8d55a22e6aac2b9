/*
 * Narrows the logical link diff to gateway logical links: typed Left and Right read and write the
 * base fields, and Accept passes the diff or one link to a visitor.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for gateway logical link
    /// </summary>
    public class GatewayLogicalLinkDiff : LogicalLinkDiff, IDiffElement
    {
        /// <summary>
        /// Hides the inherited Left with new, so a LogicalLinkDiff reference gets the base
        /// property; here an mLeft of another type reads as null.
        /// </summary>
        public new VGatewayLogicalLink Left
        {
            get { return mLeft as VGatewayLogicalLink; }
            set { mLeft = value; }
        }

        public new VGatewayLogicalLink Right
        {
            get { return mRight as VGatewayLogicalLink; }
            set { mRight = value; }
        }

        public GatewayLogicalLinkDiff(VGatewayLogicalLink left, VGatewayLogicalLink right, DiffResult result)
            : base(left, right, result)
        {
        }

        public GatewayLogicalLinkDiff(VGatewayLogicalLink left, VGatewayLogicalLink right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        /// <summary>
        /// Null on both sides with an Unknown result.
        /// </summary>
        private GatewayLogicalLinkDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitGatewayLogicalLink(this);
        }

        /// <summary>
        /// Right is chosen only for Added; Left for every other result.
        /// </summary>
        public override void Accept(VOdxElementVisitor visitor)
        {
            if (Result == DiffResult.Added)
            {
                visitor.VisitGatewayLogicalLink(Right);
            }
            else
            {
                visitor.VisitGatewayLogicalLink(Left);
            }
        }
    }
}
