/*
 * Diffs two data object prop collections. The constructor sizes an empty DiffList of item diffs
 * from the two collections and stores it in mProperties under "DataObjectPropCollection", where
 * the DataObjectProp property reads and replaces it. Accept passes either this diff or the chosen
 * underlying collection to the visitor.
 */
using System;
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff of two data object prop collections; the item diffs are kept under the key
    /// "DataObjectPropCollection".
    /// </summary>
    public class DataObjectPropCollectionDiff : OdxElementDiff, IDiffElement
    {
        public DiffList<OdxElementDiff> DataObjectProp
        {
            get
            {
                // Null comes back if mProperties is null, the key is absent, or the stored entry
                // is not a DiffList<OdxElementDiff>.
                IDiffElement diff = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("DataObjectPropCollection", out diff);
                }
                return diff as DiffList<OdxElementDiff>;
            }
            set { mProperties["DataObjectPropCollection"] = value; }
        }

        public new VDataObjectPropCollection Left
        {
            get { return mLeft as VDataObjectPropCollection; }
            set { mLeft = value; }
        }

        public new VDataObjectPropCollection Right
        {
            get { return mRight as VDataObjectPropCollection; }
            set { mRight = value; }
        }

        public DataObjectPropCollectionDiff(VDataObjectPropCollection left, VDataObjectPropCollection right, DiffResult result)
            : base(left, right, result)
        {
            // Uses the larger count when both collections exist, else the count of the non-null
            // one, else 0. For example, left 2 and right 7 give 7, and left null with right 3
            // gives 3.
            int count = 0;
            if (left != null)
            {
                count = right != null ? Math.Max(left.Count(), right.Count()) : left.Count();
            }
            else if (right != null)
            {
                count = right.Count();
            }
            // Writes into mProperties immediately after base construction, so that dictionary must
            // already exist; the key must match the one the property uses.
            mProperties["DataObjectPropCollection"] = new DiffList<OdxElementDiff>(count);
        }

        public DataObjectPropCollectionDiff(VDataObjectPropCollection left, VDataObjectPropCollection right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private DataObjectPropCollectionDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitDataObjectPropCollection(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // The right side is used only for Added; all other results visit the left collection.
            if (Result == DiffResult.Added)
            {
                visitor.VisitDataObjectPropCollection(Right);
            }
            else
            {
                visitor.VisitDataObjectPropCollection(Left);
            }
        }
    }
}
