/*
 * Compares two parent ref collections and stores the item diffs as one DiffList in the base
 * property map. The constructor sizes it from the item counts of both sides. The ParentRef
 * property reads or replaces it under the same key. Accept gives a visitor this diff, or one of
 * the collections chosen by whether the result is Added.
 */
using System;
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff of two parent ref collections; the item diffs are kept under the key
    /// "ParentRefCollection".
    /// </summary>
    public class ParentRefCollectionDiff : OdxElementDiff, IDiffElement
    {
        public DiffList<OdxElementDiff> ParentRef
        {
            get
            {
                // TryGetValue leaves diff null on a missing key, so absent map, absent key and
                // wrong entry type all give null.
                IDiffElement diff = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("ParentRefCollection", out diff);
                }
                return diff as DiffList<OdxElementDiff>;
            }
            set { mProperties["ParentRefCollection"] = value; }
        }

        public new VParentRefCollection Left
        {
            get { return mLeft as VParentRefCollection; }
            set { mLeft = value; }
        }

        public new VParentRefCollection Right
        {
            get { return mRight as VParentRefCollection; }
            set { mRight = value; }
        }

        public ParentRefCollectionDiff(VParentRefCollection left, VParentRefCollection right, DiffResult result)
            : base(left, right, result)
        {
            // Both present: the larger count. One present: its count. Neither: 0. For example,
            // left 1 and right 4 give 4.
            int count = 0;
            if (left != null)
            {
                count = right != null ? Math.Max(left.Count(), right.Count()) : left.Count();
            }
            else if (right != null)
            {
                count = right.Count();
            }
            // Needs mProperties from the base constructor. It stores a list even for two null
            // sides.
            mProperties["ParentRefCollection"] = new DiffList<OdxElementDiff>(count);
        }

        public ParentRefCollectionDiff(VParentRefCollection left, VParentRefCollection right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private ParentRefCollectionDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitParentRefCollection(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Right for Added results, Left for all others.
            if (Result == DiffResult.Added)
            {
                visitor.VisitParentRefCollection(Right);
            }
            else
            {
                visitor.VisitParentRefCollection(Left);
            }
        }
    }
}
