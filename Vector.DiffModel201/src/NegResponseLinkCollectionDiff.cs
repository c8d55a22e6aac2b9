/*
 * Holds the diff of two neg response link collections. Per-item diffs are kept as a DiffList in
 * the inherited mProperties dictionary under "NegResponseLinkCollection", placed by the
 * constructor and read or replaced through NegResponseLink. Visitor dispatch passes this object to
 * the diff-model visitor, and Right on Added or Left otherwise to the element visitor.
 */
using System;
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff of two neg response link collections; the item diffs are kept under the key
    /// "NegResponseLinkCollection".
    /// </summary>
    public class NegResponseLinkCollectionDiff : OdxElementDiff, IDiffElement
    {
        public DiffList<OdxElementDiff> NegResponseLink
        {
            get
            {
                // Null results from a null mProperties, a missing key, or an entry of another
                // type.
                IDiffElement diff = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("NegResponseLinkCollection", out diff);
                }
                return diff as DiffList<OdxElementDiff>;
            }
            set { mProperties["NegResponseLinkCollection"] = value; }
        }

        public new VNegResponseLinkCollection Left
        {
            get { return mLeft as VNegResponseLinkCollection; }
            set { mLeft = value; }
        }

        public new VNegResponseLinkCollection Right
        {
            get { return mRight as VNegResponseLinkCollection; }
            set { mRight = value; }
        }

        public NegResponseLinkCollectionDiff(VNegResponseLinkCollection left, VNegResponseLinkCollection right, DiffResult result)
            : base(left, right, result)
        {
            // Takes the larger count when both sides exist. Example: left 5, right 4 gives 5; left
            // 1, right null gives 1; both null gives 0.
            int count = 0;
            if (left != null)
            {
                count = right != null ? Math.Max(left.Count(), right.Count()) : left.Count();
            }
            else if (right != null)
            {
                count = right.Count();
            }
            mProperties["NegResponseLinkCollection"] = new DiffList<OdxElementDiff>(count);
        }

        public NegResponseLinkCollectionDiff(VNegResponseLinkCollection left, VNegResponseLinkCollection right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        /// <summary>
        /// Runs the full constructor with null sides and Unknown, giving an empty list under the
        /// key.
        /// </summary>
        private NegResponseLinkCollectionDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitNegResponseLinkCollection(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            if (Result == DiffResult.Added)
            {
                visitor.VisitNegResponseLinkCollection(Right);
            }
            else
            {
                visitor.VisitNegResponseLinkCollection(Left);
            }
        }
    }
}
