/*
 * Diffs two collections of gateway logical link links. The constructor counts both sides and
 * stores a new item list in mProperties, the GatewayLogicalLinkLink property reads or swaps that
 * list under the same key, and the Accept overloads send either the diff or one collection to a
 * visitor.
 */
using System;
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff of two gateway logical link link collections; the item diffs are kept under the key
    /// "GatewayLogicalLinkLinkCollection".
    /// </summary>
    public class GatewayLogicalLinkLinkCollectionDiff : OdxElementDiff, IDiffElement
    {
        /// <summary>
        /// Reading tolerates a null map and a missing or wrongly typed entry, returning null;
        /// writing indexes the map directly and replaces the list the constructor stored.
        /// </summary>
        public DiffList<OdxElementDiff> GatewayLogicalLinkLink
        {
            get
            {
                IDiffElement diff = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("GatewayLogicalLinkLinkCollection", out diff);
                }
                return diff as DiffList<OdxElementDiff>;
            }
            set { mProperties["GatewayLogicalLinkLinkCollection"] = value; }
        }

        /// <summary>
        /// Declared new, so through an OdxElementDiff reference the untyped base Left is read
        /// instead.
        /// </summary>
        public new VGatewayLogicalLinkLinkCollection Left
        {
            get { return mLeft as VGatewayLogicalLinkLinkCollection; }
            set { mLeft = value; }
        }

        public new VGatewayLogicalLinkLinkCollection Right
        {
            get { return mRight as VGatewayLogicalLinkLinkCollection; }
            set { mRight = value; }
        }

        public GatewayLogicalLinkLinkCollectionDiff(VGatewayLogicalLinkLinkCollection left, VGatewayLogicalLinkLinkCollection right, DiffResult result)
            : base(left, right, result)
        {
            // Takes the larger Count() when both sides exist, else the present side's: left 5 and
            // right 2 give 5, left null and right 8 give 8, both null give 0.
            int count = 0;
            if (left != null)
            {
                count = right != null ? Math.Max(left.Count(), right.Count()) : left.Count();
            }
            else if (right != null)
            {
                count = right.Count();
            }
            // The map must already exist from the base constructor, since it is indexed here
            // without a check.
            mProperties["GatewayLogicalLinkLinkCollection"] = new DiffList<OdxElementDiff>(count);
        }

        public GatewayLogicalLinkLinkCollectionDiff(VGatewayLogicalLinkLinkCollection left, VGatewayLogicalLinkLinkCollection right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private GatewayLogicalLinkLinkCollectionDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitGatewayLogicalLinkLinkCollection(this);
        }

        /// <summary>
        /// Added visits Right; any other result visits Left.
        /// </summary>
        public override void Accept(VOdxElementVisitor visitor)
        {
            if (Result == DiffResult.Added)
            {
                visitor.VisitGatewayLogicalLinkLinkCollection(Right);
            }
            else
            {
                visitor.VisitGatewayLogicalLinkLinkCollection(Left);
            }
        }
    }
}
