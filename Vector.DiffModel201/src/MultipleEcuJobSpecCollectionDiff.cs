/*
 * Holds the diff of two multiple ecu job spec collections. Besides the typed sides, it keeps a
 * DiffList of per-item diffs in the inherited mProperties dictionary under the key
 * "MultipleEcuJobSpecCollection". The constructor puts a fresh list there, and the
 * MultipleEcuJobSpec property reads or replaces that same entry. The diff-model visitor receives
 * this object; the element visitor receives Right on Added and Left otherwise.
 */
using System;
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff of two multiple ecu job spec collections; the item diffs are kept under the key
    /// "MultipleEcuJobSpecCollection".
    /// </summary>
    public class MultipleEcuJobSpecCollectionDiff : OdxElementDiff, IDiffElement
    {
        public DiffList<OdxElementDiff> MultipleEcuJobSpec
        {
            get
            {
                // Yields null when mProperties is null, when the key is missing, or when the
                // stored entry is not a DiffList<OdxElementDiff>.
                IDiffElement diff = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("MultipleEcuJobSpecCollection", out diff);
                }
                return diff as DiffList<OdxElementDiff>;
            }
            set { mProperties["MultipleEcuJobSpecCollection"] = value; }
        }

        public new VMultipleEcuJobSpecCollection Left
        {
            get { return mLeft as VMultipleEcuJobSpecCollection; }
            set { mLeft = value; }
        }

        public new VMultipleEcuJobSpecCollection Right
        {
            get { return mRight as VMultipleEcuJobSpecCollection; }
            set { mRight = value; }
        }

        public MultipleEcuJobSpecCollectionDiff(VMultipleEcuJobSpecCollection left, VMultipleEcuJobSpecCollection right, DiffResult result)
            : base(left, right, result)
        {
            // The list is created with the item count of the larger side. Example: left 3 and
            // right 5 gives 5; left 4 with right null gives 4; both null gives 0.
            int count = 0;
            if (left != null)
            {
                count = right != null ? Math.Max(left.Count(), right.Count()) : left.Count();
            }
            else if (right != null)
            {
                count = right.Count();
            }
            mProperties["MultipleEcuJobSpecCollection"] = new DiffList<OdxElementDiff>(count);
        }

        public MultipleEcuJobSpecCollectionDiff(VMultipleEcuJobSpecCollection left, VMultipleEcuJobSpecCollection right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        /// <summary>
        /// Runs the full constructor with two null sides, so the object still gets an empty list
        /// under its key.
        /// </summary>
        private MultipleEcuJobSpecCollectionDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitMultipleEcuJobSpecCollection(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            if (Result == DiffResult.Added)
            {
                visitor.VisitMultipleEcuJobSpecCollection(Right);
            }
            else
            {
                visitor.VisitMultipleEcuJobSpecCollection(Left);
            }
        }
    }
}
