/*
 * Diff node for a pair of VEcuVariantPatternCollection objects; the item diffs are kept in a
 * DiffList in the base property map. The constructor stores that list once the base constructor
 * has run, so a new diff already has an entry under the key. The EcuVariantPattern property reads
 * and replaces that entry. The Accept overloads give a visitor either the diff itself or one of
 * the two collections, depending on the result.
 */
using System;
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff of two ecu variant pattern collections; the item diffs are kept under the key
    /// "EcuVariantPatternCollection".
    /// </summary>
    public class EcuVariantPatternCollectionDiff : OdxElementDiff, IDiffElement
    {
        public DiffList<OdxElementDiff> EcuVariantPattern
        {
            // Returns null if the property map is null, the key is absent, or the entry is not a
            // DiffList<OdxElementDiff>.
            get
            {
                IDiffElement diff = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("EcuVariantPatternCollection", out diff);
                }
                return diff as DiffList<OdxElementDiff>;
            }
            // Uses the same key as the getter and the constructor; change it in all three places
            // or in none.
            set { mProperties["EcuVariantPatternCollection"] = value; }
        }

        public new VEcuVariantPatternCollection Left
        {
            get { return mLeft as VEcuVariantPatternCollection; }
            set { mLeft = value; }
        }

        public new VEcuVariantPatternCollection Right
        {
            get { return mRight as VEcuVariantPatternCollection; }
            set { mRight = value; }
        }

        public EcuVariantPatternCollectionDiff(VEcuVariantPatternCollection left, VEcuVariantPatternCollection right, DiffResult result)
            : base(left, right, result)
        {
            // The count is the size of the larger side: left 4 and right 1 give 4, a null left
            // with right 6 gives 6, and two null sides give 0.
            int count = 0;
            if (left != null)
            {
                count = right != null ? Math.Max(left.Count(), right.Count()) : left.Count();
            }
            else if (right != null)
            {
                count = right.Count();
            }
            mProperties["EcuVariantPatternCollection"] = new DiffList<OdxElementDiff>(count);
        }

        public EcuVariantPatternCollectionDiff(VEcuVariantPatternCollection left, VEcuVariantPatternCollection right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private EcuVariantPatternCollectionDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitEcuVariantPatternCollection(this);
        }

        /// <summary>
        /// Right is visited only for Added; for any other result Left is visited, which may be
        /// null.
        /// </summary>
        public override void Accept(VOdxElementVisitor visitor)
        {
            if (Result == DiffResult.Added)
            {
                visitor.VisitEcuVariantPatternCollection(Right);
            }
            else
            {
                visitor.VisitEcuVariantPatternCollection(Left);
            }
        }
    }
}
