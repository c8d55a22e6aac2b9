/*
 * Compares two physical dimension collections and holds the per-item diffs as one DiffList in the
 * base property map. The constructor creates the list from the item counts of both sides. The
 * PhysicalDimension property reads or replaces it under the same key. Accept routes either this
 * diff or one collection to a visitor, using the right collection only for added results.
 */
using System;
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff of two physical dimension collections; the item diffs are kept under the key
    /// "PhysicalDimensionCollection".
    /// </summary>
    public class PhysicalDimensionCollectionDiff : OdxElementDiff, IDiffElement
    {
        public DiffList<OdxElementDiff> PhysicalDimension
        {
            get
            {
                // Left null when there is no map or no entry for the key. The as cast also yields
                // null for an entry of the wrong type.
                IDiffElement diff = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("PhysicalDimensionCollection", out diff);
                }
                return diff as DiffList<OdxElementDiff>;
            }
            set { mProperties["PhysicalDimensionCollection"] = value; }
        }

        public new VPhysicalDimensionCollection Left
        {
            get { return mLeft as VPhysicalDimensionCollection; }
            set { mLeft = value; }
        }

        public new VPhysicalDimensionCollection Right
        {
            get { return mRight as VPhysicalDimensionCollection; }
            set { mRight = value; }
        }

        public PhysicalDimensionCollectionDiff(VPhysicalDimensionCollection left, VPhysicalDimensionCollection right, DiffResult result)
            : base(left, right, result)
        {
            // Takes the larger count if both sides exist, the present side's count if one exists,
            // and 0 otherwise. For example, 8 left and 8 right items give 8.
            int count = 0;
            if (left != null)
            {
                count = right != null ? Math.Max(left.Count(), right.Count()) : left.Count();
            }
            else if (right != null)
            {
                count = right.Count();
            }
            // Needs mProperties from the base constructor. The entry is stored even when both
            // sides are null, with count 0.
            mProperties["PhysicalDimensionCollection"] = new DiffList<OdxElementDiff>(count);
        }

        public PhysicalDimensionCollectionDiff(VPhysicalDimensionCollection left, VPhysicalDimensionCollection right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private PhysicalDimensionCollectionDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitPhysicalDimensionCollection(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Right is visited for Added and Left for every other result, so a removed collection
            // is seen through its left side.
            if (Result == DiffResult.Added)
            {
                visitor.VisitPhysicalDimensionCollection(Right);
            }
            else
            {
                visitor.VisitPhysicalDimensionCollection(Left);
            }
        }
    }
}
