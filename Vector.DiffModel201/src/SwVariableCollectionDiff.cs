/*
 * Compares two sw variable collections and keeps a list of per-item element diffs in the base
 * property map under one fixed key. The constructor creates that list with the larger collection
 * count, and SwVariable reads or replaces it through the same key. Left and Right recast the base
 * fields, and Accept routes a visitor to this diff or to one collection.
 */
using System;
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff of two sw variable collections; the item diffs are kept under the key
    /// "SwVariableCollection".
    /// </summary>
    public class SwVariableCollectionDiff : OdxElementDiff, IDiffElement
    {
        public DiffList<OdxElementDiff> SwVariable
        {
            get
            {
                // The result is null when the map is missing, the key is absent, or the value
                // stored there is some other type.
                IDiffElement diff = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("SwVariableCollection", out diff);
                }
                return diff as DiffList<OdxElementDiff>;
            }
            // Overwrites the list that the constructor stored.
            set { mProperties["SwVariableCollection"] = value; }
        }

        public new VSwVariableCollection Left
        {
            get { return mLeft as VSwVariableCollection; }
            set { mLeft = value; }
        }

        public new VSwVariableCollection Right
        {
            get { return mRight as VSwVariableCollection; }
            set { mRight = value; }
        }

        public SwVariableCollectionDiff(VSwVariableCollection left, VSwVariableCollection right, DiffResult result)
            : base(left, right, result)
        {
            int count = 0;
            if (left != null)
            {
                // Example: 2 left items and 6 right items give 6; a lone left of 4 gives 4; with
                // neither side present the count stays 0.
                count = right != null ? Math.Max(left.Count(), right.Count()) : left.Count();
            }
            else if (right != null)
            {
                count = right.Count();
            }
            mProperties["SwVariableCollection"] = new DiffList<OdxElementDiff>(count);
        }

        public SwVariableCollectionDiff(VSwVariableCollection left, VSwVariableCollection right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private SwVariableCollectionDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitSwVariableCollection(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            if (Result == DiffResult.Added)
            {
                visitor.VisitSwVariableCollection(Right);
            }
            else
            {
                visitor.VisitSwVariableCollection(Left);
            }
        }
    }
}
