/*
 * Compares two unit group collections and keeps a list of per-group element diffs in the base
 * property map under one fixed key. The constructor creates that list with the longer collection's
 * count, and UnitGroup reads or replaces it through that key. Left and Right recast the base
 * fields, and Accept routes a visitor to this diff or to one collection.
 */
using System;
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff of two unit group collections; the item diffs are kept under the key
    /// "UnitGroupCollection".
    /// </summary>
    public class UnitGroupCollectionDiff : OdxElementDiff, IDiffElement
    {
        public DiffList<OdxElementDiff> UnitGroup
        {
            get
            {
                // The result remains null if the map is null, the key is absent, or the stored
                // value is some other type.
                IDiffElement diff = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("UnitGroupCollection", out diff);
                }
                return diff as DiffList<OdxElementDiff>;
            }
            // Overwrites the list that the constructor stored.
            set { mProperties["UnitGroupCollection"] = value; }
        }

        public new VUnitGroupCollection Left
        {
            get { return mLeft as VUnitGroupCollection; }
            set { mLeft = value; }
        }

        public new VUnitGroupCollection Right
        {
            get { return mRight as VUnitGroupCollection; }
            set { mRight = value; }
        }

        public UnitGroupCollectionDiff(VUnitGroupCollection left, VUnitGroupCollection right, DiffResult result)
            : base(left, right, result)
        {
            int count = 0;
            if (left != null)
            {
                // Example: a left of 8 and a right of 3 give 8; a right of 2 alone gives 2; both
                // null give 0.
                count = right != null ? Math.Max(left.Count(), right.Count()) : left.Count();
            }
            else if (right != null)
            {
                count = right.Count();
            }
            mProperties["UnitGroupCollection"] = new DiffList<OdxElementDiff>(count);
        }

        public UnitGroupCollectionDiff(VUnitGroupCollection left, VUnitGroupCollection right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private UnitGroupCollectionDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitUnitGroupCollection(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Added selects the right collection; anything else selects the left.
            if (Result == DiffResult.Added)
            {
                visitor.VisitUnitGroupCollection(Right);
            }
            else
            {
                visitor.VisitUnitGroupCollection(Left);
            }
        }
    }
}
