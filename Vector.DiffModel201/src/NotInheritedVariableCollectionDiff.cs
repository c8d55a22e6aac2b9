/*
 * Holds the diff of two not inherited variable collections. Item diffs are kept as a DiffList in
 * the inherited mProperties dictionary under "NotInheritedVariableCollection". The constructor
 * creates that list, and NotInheritedVariable reads or replaces the same entry. The diff-model
 * visitor receives this object; the element visitor receives Right when the result is Added and
 * Left otherwise.
 */
using System;
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff of two not inherited variable collections; the item diffs are kept under the key
    /// "NotInheritedVariableCollection".
    /// </summary>
    public class NotInheritedVariableCollectionDiff : OdxElementDiff, IDiffElement
    {
        public DiffList<OdxElementDiff> NotInheritedVariable
        {
            get
            {
                // Returns null if mProperties is null, the key is missing, or the stored entry is
                // not a DiffList<OdxElementDiff>.
                IDiffElement diff = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("NotInheritedVariableCollection", out diff);
                }
                return diff as DiffList<OdxElementDiff>;
            }
            set { mProperties["NotInheritedVariableCollection"] = value; }
        }

        public new VNotInheritedVariableCollection Left
        {
            get { return mLeft as VNotInheritedVariableCollection; }
            set { mLeft = value; }
        }

        public new VNotInheritedVariableCollection Right
        {
            get { return mRight as VNotInheritedVariableCollection; }
            set { mRight = value; }
        }

        public NotInheritedVariableCollectionDiff(VNotInheritedVariableCollection left, VNotInheritedVariableCollection right, DiffResult result)
            : base(left, right, result)
        {
            // Takes the larger count when both sides exist, else the count of the side present.
            // Example: left 4, right 9 gives 9; left 6, right null gives 6; both null gives 0.
            int count = 0;
            if (left != null)
            {
                count = right != null ? Math.Max(left.Count(), right.Count()) : left.Count();
            }
            else if (right != null)
            {
                count = right.Count();
            }
            mProperties["NotInheritedVariableCollection"] = new DiffList<OdxElementDiff>(count);
        }

        public NotInheritedVariableCollectionDiff(VNotInheritedVariableCollection left, VNotInheritedVariableCollection right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        /// <summary>
        /// Runs the full constructor with null sides and Unknown, leaving an empty list stored
        /// under the key.
        /// </summary>
        private NotInheritedVariableCollectionDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitNotInheritedVariableCollection(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            if (Result == DiffResult.Added)
            {
                visitor.VisitNotInheritedVariableCollection(Right);
            }
            else
            {
                visitor.VisitNotInheritedVariableCollection(Left);
            }
        }
    }
}
