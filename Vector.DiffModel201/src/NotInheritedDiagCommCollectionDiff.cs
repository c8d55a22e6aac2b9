/*
 * Holds the diff of two not inherited diag comm collections. Item diffs live in a DiffList stored
 * in the inherited mProperties dictionary under "NotInheritedDiagCommCollection". The constructor
 * creates that list, and NotInheritedDiagComm reads or replaces the same entry. The diff-model
 * visitor receives this object; the element visitor receives Right when the result is Added and
 * Left otherwise.
 */
using System;
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff of two not inherited diag comm collections; the item diffs are kept under the key
    /// "NotInheritedDiagCommCollection".
    /// </summary>
    public class NotInheritedDiagCommCollectionDiff : OdxElementDiff, IDiffElement
    {
        public DiffList<OdxElementDiff> NotInheritedDiagComm
        {
            get
            {
                // Gives null when mProperties is null, when the key has no entry, or when the
                // entry is not a DiffList<OdxElementDiff>.
                IDiffElement diff = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("NotInheritedDiagCommCollection", out diff);
                }
                return diff as DiffList<OdxElementDiff>;
            }
            set { mProperties["NotInheritedDiagCommCollection"] = value; }
        }

        public new VNotInheritedDiagCommCollection Left
        {
            get { return mLeft as VNotInheritedDiagCommCollection; }
            set { mLeft = value; }
        }

        public new VNotInheritedDiagCommCollection Right
        {
            get { return mRight as VNotInheritedDiagCommCollection; }
            set { mRight = value; }
        }

        public NotInheritedDiagCommCollectionDiff(VNotInheritedDiagCommCollection left, VNotInheritedDiagCommCollection right, DiffResult result)
            : base(left, right, result)
        {
            // Sizes the new list from the larger collection, or from the only one present.
            // Example: left 7, right 7 gives 7; left null, right 2 gives 2; both null gives 0.
            int count = 0;
            if (left != null)
            {
                count = right != null ? Math.Max(left.Count(), right.Count()) : left.Count();
            }
            else if (right != null)
            {
                count = right.Count();
            }
            mProperties["NotInheritedDiagCommCollection"] = new DiffList<OdxElementDiff>(count);
        }

        public NotInheritedDiagCommCollectionDiff(VNotInheritedDiagCommCollection left, VNotInheritedDiagCommCollection right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        /// <summary>
        /// Delegates with two null sides, which still stores an empty list under the key.
        /// </summary>
        private NotInheritedDiagCommCollectionDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitNotInheritedDiagCommCollection(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            if (Result == DiffResult.Added)
            {
                visitor.VisitNotInheritedDiagCommCollection(Right);
            }
            else
            {
                visitor.VisitNotInheritedDiagCommCollection(Left);
            }
        }
    }
}
