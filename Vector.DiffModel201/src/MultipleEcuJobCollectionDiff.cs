/*
 * Pairs two multiple ecu job collections with a DiffResult. It creates a DiffList for their item
 * diffs and stores it under "MultipleEcuJobCollection" in the base mProperties, which
 * MultipleEcuJob also reads and writes. The list size comes from the counts of both sides, and
 * Accept hands this diff or one compared collection to the matching visitor.
 */
using System;
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff of two multiple ecu job collections; the item diffs are kept under the key
    /// "MultipleEcuJobCollection".
    /// </summary>
    public class MultipleEcuJobCollectionDiff : OdxElementDiff, IDiffElement
    {
        /// <summary>
        /// Yields null when mProperties is null, when the key is missing, or when the stored value
        /// has another type. The setter overwrites the entry.
        /// </summary>
        public DiffList<OdxElementDiff> MultipleEcuJob
        {
            get
            {
                IDiffElement diff = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("MultipleEcuJobCollection", out diff);
                }
                return diff as DiffList<OdxElementDiff>;
            }
            set { mProperties["MultipleEcuJobCollection"] = value; }
        }

        public new VMultipleEcuJobCollection Left
        {
            get { return mLeft as VMultipleEcuJobCollection; }
            set { mLeft = value; }
        }

        /// <summary>
        /// This hides the base Right, and the as-cast returns null for a
        /// non-VMultipleEcuJobCollection in mRight.
        /// </summary>
        public new VMultipleEcuJobCollection Right
        {
            get { return mRight as VMultipleEcuJobCollection; }
            set { mRight = value; }
        }

        public MultipleEcuJobCollectionDiff(VMultipleEcuJobCollection left, VMultipleEcuJobCollection right, DiffResult result)
            : base(left, right, result)
        {
            int count = 0;
            if (left != null)
            {
                // With both sides present the larger count wins, so left 8 and right 8 give 8 and
                // left 2 and right 5 give 5. A lone left gives its own count.
                count = right != null ? Math.Max(left.Count(), right.Count()) : left.Count();
            }
            else if (right != null)
            {
                count = right.Count();
            }
            mProperties["MultipleEcuJobCollection"] = new DiffList<OdxElementDiff>(count);
        }

        public MultipleEcuJobCollectionDiff(VMultipleEcuJobCollection left, VMultipleEcuJobCollection right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        /// <summary>
        /// The chain leaves both sides null, so the stored list gets a count of 0.
        /// </summary>
        private MultipleEcuJobCollectionDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitMultipleEcuJobCollection(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Added visits Right, and every other result visits Left.
            if (Result == DiffResult.Added)
            {
                visitor.VisitMultipleEcuJobCollection(Right);
            }
            else
            {
                visitor.VisitMultipleEcuJobCollection(Left);
            }
        }
    }
}
