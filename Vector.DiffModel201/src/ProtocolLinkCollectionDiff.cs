/*
 * Diffs two VProtocolLinkCollection objects and, on construction, puts an empty DiffList of item
 * diffs into the shared mProperties. The ProtocolLink property reads and replaces that list
 * through the same key, so constructor, getter and setter must agree on it. Visitors are routed to
 * VisitProtocolLinkCollection, with either the diff or one side.
 */
using System;
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff of two protocol link collections; the item diffs are kept under the key
    /// "ProtocolLinkCollection".
    /// </summary>
    public class ProtocolLinkCollectionDiff : OdxElementDiff, IDiffElement
    {
        /// <summary>
        /// The getter returns null in three cases: mProperties is null, the key is absent, or the
        /// stored entry is not a DiffList&lt;OdxElementDiff&gt;.
        /// </summary>
        public DiffList<OdxElementDiff> ProtocolLink
        {
            get
            {
                IDiffElement diff = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("ProtocolLinkCollection", out diff);
                }
                return diff as DiffList<OdxElementDiff>;
            }
            // The setter writes through the indexer with no null check on mProperties, replacing
            // whatever list the constructor stored.
            set { mProperties["ProtocolLinkCollection"] = value; }
        }

        public new VProtocolLinkCollection Left
        {
            get { return mLeft as VProtocolLinkCollection; }
            set { mLeft = value; }
        }

        public new VProtocolLinkCollection Right
        {
            get { return mRight as VProtocolLinkCollection; }
            set { mRight = value; }
        }

        public ProtocolLinkCollectionDiff(VProtocolLinkCollection left, VProtocolLinkCollection right, DiffResult result)
            : base(left, right, result)
        {
            // The count is the larger side when both exist, otherwise the side that exists. For
            // example, 3 and 5 items give 5, null and 4 give 4, and two nulls give 0.
            int count = 0;
            if (left != null)
            {
                count = right != null ? Math.Max(left.Count(), right.Count()) : left.Count();
            }
            else if (right != null)
            {
                count = right.Count();
            }
            // This runs after the base constructor and writes to mProperties directly, so it
            // relies on the base having created that map.
            mProperties["ProtocolLinkCollection"] = new DiffList<OdxElementDiff>(count);
        }

        public ProtocolLinkCollectionDiff(VProtocolLinkCollection left, VProtocolLinkCollection right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private ProtocolLinkCollectionDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitProtocolLinkCollection(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Only Added selects Right; any other result, including Unknown, selects Left.
            if (Result == DiffResult.Added)
            {
                visitor.VisitProtocolLinkCollection(Right);
            }
            else
            {
                visitor.VisitProtocolLinkCollection(Left);
            }
        }
    }
}
