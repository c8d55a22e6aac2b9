/*
 * Diffs two VRowWrapperCollection objects and, on construction, stores an empty DiffList in
 * mProperties. Unlike the other collection diffs, its items are typed as IDiffElement rather than
 * OdxElementDiff. The RowWrapper property reads or replaces that list under the same key, and
 * visitors go to VisitRowWrapperCollection.
 */
using System;
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff of two row wrapper collections; the item diffs are kept under the key
    /// "RowWrapperCollection".
    /// </summary>
    public class RowWrapperCollectionDiff : OdxElementDiff, IDiffElement
    {
        /// <summary>
        /// The getter returns null when mProperties is null or the key is absent. It also returns
        /// null when the entry is not a DiffList&lt;IDiffElement&gt;, so a
        /// DiffList&lt;OdxElementDiff&gt; stored here reads back as null.
        /// </summary>
        public DiffList<IDiffElement> RowWrapper
        {
            get
            {
                IDiffElement diff = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("RowWrapperCollection", out diff);
                }
                return diff as DiffList<IDiffElement>;
            }
            // The setter indexes mProperties unchecked and overwrites the constructor's list.
            set { mProperties["RowWrapperCollection"] = value; }
        }

        public new VRowWrapperCollection Left
        {
            get { return mLeft as VRowWrapperCollection; }
            set { mLeft = value; }
        }

        public new VRowWrapperCollection Right
        {
            get { return mRight as VRowWrapperCollection; }
            set { mRight = value; }
        }

        public RowWrapperCollectionDiff(VRowWrapperCollection left, VRowWrapperCollection right, DiffResult result)
            : base(left, right, result)
        {
            // The count is the larger of the two sides, or the one side present. For example, 3
            // and 9 give 9, null and 5 give 5, and both null give 0.
            int count = 0;
            if (left != null)
            {
                count = right != null ? Math.Max(left.Count(), right.Count()) : left.Count();
            }
            else if (right != null)
            {
                count = right.Count();
            }
            // This relies on the base constructor having created mProperties before the body runs.
            mProperties["RowWrapperCollection"] = new DiffList<IDiffElement>(count);
        }

        public RowWrapperCollectionDiff(VRowWrapperCollection left, VRowWrapperCollection right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private RowWrapperCollectionDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitRowWrapperCollection(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Added routes Right to the visitor; any other result routes Left.
            if (Result == DiffResult.Added)
            {
                visitor.VisitRowWrapperCollection(Right);
            }
            else
            {
                visitor.VisitRowWrapperCollection(Left);
            }
        }
    }
}
