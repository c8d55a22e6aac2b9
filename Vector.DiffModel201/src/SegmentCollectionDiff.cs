/*
 * Compares two segment collections and stores the diffs of their items in a DiffList under the key
 * "SegmentCollection". The constructor creates that list, so the Segment property returns it
 * straight away. Left and Right retype the base fields. The two Accept overloads hand a visitor
 * either this diff or the compared collection chosen by Result.
 */
using System;
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff of two segment collections; the item diffs are kept under the key "SegmentCollection".
    /// </summary>
    public class SegmentCollectionDiff : OdxElementDiff, IDiffElement
    {
        /// <summary>
        /// Null when mProperties is null, when the key is missing, or when the stored value is not
        /// a DiffList&lt;OdxElementDiff&gt;; the setter replaces whatever is stored under the key.
        /// </summary>
        public DiffList<OdxElementDiff> Segment
        {
            get
            {
                IDiffElement diff = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("SegmentCollection", out diff);
                }
                return diff as DiffList<OdxElementDiff>;
            }
            set { mProperties["SegmentCollection"] = value; }
        }

        /// <summary>
        /// The "as" cast over mLeft gives null for any other stored type.
        /// </summary>
        public new VSegmentCollection Left
        {
            get { return mLeft as VSegmentCollection; }
            set { mLeft = value; }
        }

        public new VSegmentCollection Right
        {
            get { return mRight as VSegmentCollection; }
            set { mRight = value; }
        }

        public SegmentCollectionDiff(VSegmentCollection left, VSegmentCollection right, DiffResult result)
            : base(left, right, result)
        {
            // The count follows whichever sides exist: left 8 and right 3 give 8; left null and
            // right 9 give 9; both null give 0.
            int count = 0;
            if (left != null)
            {
                count = right != null ? Math.Max(left.Count(), right.Count()) : left.Count();
            }
            else if (right != null)
            {
                count = right.Count();
            }
            mProperties["SegmentCollection"] = new DiffList<OdxElementDiff>(count);
        }

        public SegmentCollectionDiff(VSegmentCollection left, VSegmentCollection right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        /// <summary>
        /// Only reachable from inside the class; it ends up storing an empty list with count 0.
        /// </summary>
        private SegmentCollectionDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitSegmentCollection(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Added visits Right; any other result visits Left.
            if (Result == DiffResult.Added)
            {
                visitor.VisitSegmentCollection(Right);
            }
            else
            {
                visitor.VisitSegmentCollection(Left);
            }
        }
    }
}
