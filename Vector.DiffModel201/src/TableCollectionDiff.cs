/*
 * Compares two table collections and stores a list of per-table element diffs in the base property
 * map under one fixed key. The constructor creates that list with the longer collection's count,
 * and Table reads or replaces it through that key. Left and Right recast the base fields, and
 * Accept sends a visitor either this diff or one collection, chosen by the result.
 */
using System;
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff of two table collections; the item diffs are kept under the key "TableCollection".
    /// </summary>
    public class TableCollectionDiff : OdxElementDiff, IDiffElement
    {
        public DiffList<OdxElementDiff> Table
        {
            get
            {
                // The result stays null if the map is null, the key is absent, or the stored value
                // has another type.
                IDiffElement diff = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("TableCollection", out diff);
                }
                return diff as DiffList<OdxElementDiff>;
            }
            // Overwrites the list that the constructor set up.
            set { mProperties["TableCollection"] = value; }
        }

        public new VTableCollection Left
        {
            get { return mLeft as VTableCollection; }
            set { mLeft = value; }
        }

        public new VTableCollection Right
        {
            get { return mRight as VTableCollection; }
            set { mRight = value; }
        }

        public TableCollectionDiff(VTableCollection left, VTableCollection right, DiffResult result)
            : base(left, right, result)
        {
            int count = 0;
            if (left != null)
            {
                // Example: a left of 7 and a right of 2 give 7; a right of 3 alone gives 3; with
                // no sides the count is 0.
                count = right != null ? Math.Max(left.Count(), right.Count()) : left.Count();
            }
            else if (right != null)
            {
                count = right.Count();
            }
            mProperties["TableCollection"] = new DiffList<OdxElementDiff>(count);
        }

        public TableCollectionDiff(VTableCollection left, VTableCollection right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private TableCollectionDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitTableCollection(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            if (Result == DiffResult.Added)
            {
                visitor.VisitTableCollection(Right);
            }
            else
            {
                visitor.VisitTableCollection(Left);
            }
        }
    }
}
