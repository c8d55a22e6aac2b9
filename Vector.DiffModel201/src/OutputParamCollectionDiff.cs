/*
 * Compares two output param collections and keeps the per-item diffs as one DiffList in the base
 * property map. The constructor creates that list from the item counts of both sides. The
 * OutputParam property reads or replaces the same entry. Accept hands a visitor either this diff
 * or one of the two collections, choosing the right side only for added results.
 */
using System;
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff of two output param collections; the item diffs are kept under the key
    /// "OutputParamCollection".
    /// </summary>
    public class OutputParamCollectionDiff : OdxElementDiff, IDiffElement
    {
        public DiffList<OdxElementDiff> OutputParam
        {
            get
            {
                // Stays null when the map is missing or TryGetValue finds no key. The final as
                // also yields null when the entry is not a DiffList<OdxElementDiff>.
                IDiffElement diff = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("OutputParamCollection", out diff);
                }
                return diff as DiffList<OdxElementDiff>;
            }
            // Overwrites the same key the constructor filled, so the list built there is replaced,
            // not merged.
            set { mProperties["OutputParamCollection"] = value; }
        }

        public new VOutputParamCollection Left
        {
            get { return mLeft as VOutputParamCollection; }
            set { mLeft = value; }
        }

        public new VOutputParamCollection Right
        {
            get { return mRight as VOutputParamCollection; }
            set { mRight = value; }
        }

        public OutputParamCollectionDiff(VOutputParamCollection left, VOutputParamCollection right, DiffResult result)
            : base(left, right, result)
        {
            // The count is the larger side when both exist, else the present side, else 0. For
            // example, 3 left items and 5 right items give 5, and a null left with 4 right items
            // gives 4.
            int count = 0;
            if (left != null)
            {
                count = right != null ? Math.Max(left.Count(), right.Count()) : left.Count();
            }
            else if (right != null)
            {
                count = right.Count();
            }
            // Relies on the base constructor having created mProperties. The entry is written even
            // when both sides are null, with a count of 0.
            mProperties["OutputParamCollection"] = new DiffList<OdxElementDiff>(count);
        }

        public OutputParamCollectionDiff(VOutputParamCollection left, VOutputParamCollection right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private OutputParamCollectionDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitOutputParamCollection(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Added diffs visit the right collection. Removed, unknown and every other result
            // visit the left one.
            if (Result == DiffResult.Added)
            {
                visitor.VisitOutputParamCollection(Right);
            }
            else
            {
                visitor.VisitOutputParamCollection(Left);
            }
        }
    }
}
