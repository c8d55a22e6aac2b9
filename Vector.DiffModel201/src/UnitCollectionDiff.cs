/*
 * Compares two unit collections and holds a list of per-unit element diffs in the base property
 * map under one fixed key. The constructor creates the list with the larger of the two collection
 * counts, and Unit reads or replaces it. Left and Right recast the base fields, and Accept hands a
 * visitor this diff or one collection, picked by the result.
 */
using System;
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff of two unit collections; the item diffs are kept under the key "UnitCollection".
    /// </summary>
    public class UnitCollectionDiff : OdxElementDiff, IDiffElement
    {
        public DiffList<OdxElementDiff> Unit
        {
            get
            {
                // The result is null when the map is null, the key is absent, or the stored value
                // is another type.
                IDiffElement diff = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("UnitCollection", out diff);
                }
                return diff as DiffList<OdxElementDiff>;
            }
            // Overwrites the constructor's list under the same key.
            set { mProperties["UnitCollection"] = value; }
        }

        public new VUnitCollection Left
        {
            get { return mLeft as VUnitCollection; }
            set { mLeft = value; }
        }

        public new VUnitCollection Right
        {
            get { return mRight as VUnitCollection; }
            set { mRight = value; }
        }

        public UnitCollectionDiff(VUnitCollection left, VUnitCollection right, DiffResult result)
            : base(left, right, result)
        {
            int count = 0;
            if (left != null)
            {
                // Example: a left of 0 and a right of 4 give 4; a left of 6 with a null right
                // gives 6.
                count = right != null ? Math.Max(left.Count(), right.Count()) : left.Count();
            }
            else if (right != null)
            {
                count = right.Count();
            }
            mProperties["UnitCollection"] = new DiffList<OdxElementDiff>(count);
        }

        public UnitCollectionDiff(VUnitCollection left, VUnitCollection right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private UnitCollectionDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitUnitCollection(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            if (Result == DiffResult.Added)
            {
                visitor.VisitUnitCollection(Right);
            }
            else
            {
                visitor.VisitUnitCollection(Left);
            }
        }
    }
}
