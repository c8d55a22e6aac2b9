/*
 * Compares two phys segment collections and keeps the per-item diffs as one DiffList in the base
 * property map. The constructor sizes that list from both sides' item counts. The PhysSegment
 * property reads or replaces the same entry. Accept passes a visitor this diff, or the right
 * collection for added results and the left one otherwise.
 */
using System;
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff of two phys segment collections; the item diffs are kept under the key
    /// "PhysSegmentCollection".
    /// </summary>
    public class PhysSegmentCollectionDiff : OdxElementDiff, IDiffElement
    {
        public DiffList<OdxElementDiff> PhysSegment
        {
            get
            {
                // Null when the map is missing or has no entry for the key. The as cast also
                // yields null when the entry has another type.
                IDiffElement diff = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("PhysSegmentCollection", out diff);
                }
                return diff as DiffList<OdxElementDiff>;
            }
            // Replaces the list the constructor stored rather than adding to it.
            set { mProperties["PhysSegmentCollection"] = value; }
        }

        public new VPhysSegmentCollection Left
        {
            get { return mLeft as VPhysSegmentCollection; }
            set { mLeft = value; }
        }

        public new VPhysSegmentCollection Right
        {
            get { return mRight as VPhysSegmentCollection; }
            set { mRight = value; }
        }

        public PhysSegmentCollectionDiff(VPhysSegmentCollection left, VPhysSegmentCollection right, DiffResult result)
            : base(left, right, result)
        {
            // Example: left 5 and right 2 give 5. Left null and right 2 give 2. Both null give 0.
            int count = 0;
            if (left != null)
            {
                count = right != null ? Math.Max(left.Count(), right.Count()) : left.Count();
            }
            else if (right != null)
            {
                count = right.Count();
            }
            // Writes into the map the base constructor set up. The entry exists after every
            // constructor, including the private one.
            mProperties["PhysSegmentCollection"] = new DiffList<OdxElementDiff>(count);
        }

        public PhysSegmentCollectionDiff(VPhysSegmentCollection left, VPhysSegmentCollection right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private PhysSegmentCollectionDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitPhysSegmentCollection(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Added results choose Right. Every other result chooses Left.
            if (Result == DiffResult.Added)
            {
                visitor.VisitPhysSegmentCollection(Right);
            }
            else
            {
                visitor.VisitPhysSegmentCollection(Left);
            }
        }
    }
}
