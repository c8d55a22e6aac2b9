/*
 * Records the comparison of a left and a right ECU variant pattern collection, keeping the child
 * diffs in a list stored in the inherited property map under one key. The constructor creates that
 * list sized for the larger side. The typed Left, Right and EcuVariantPattern properties read and
 * write that inherited state. Two Accept overloads serve either a diff visitor or a model element
 * visitor.
 */
using System;

using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
    public class EcuVariantPatternCollectionDiff : OdxElementDiff
    {
        public DiffList<OdxElementDiff> EcuVariantPattern
        {
            get
            {
                // The getter yields null if the map is absent, if the key is missing, or if the
                // stored value is not a DiffList<OdxElementDiff>; the key must match the setter
                // and constructor.
                IDiffElement child = null;
                if (this.mProperties != null)
                {
                    this.mProperties.TryGetValue("EcuVariantPatternCollection", out child);
                }

                return child as DiffList<OdxElementDiff>;
            }

            set { this.mProperties["EcuVariantPatternCollection"] = value; }
        }

        public VEcuVariantPatternCollection Left
        {
            get { return this.mLeft as VEcuVariantPatternCollection; }
            set { this.mLeft = value; }
        }

        public VEcuVariantPatternCollection Right
        {
            get { return this.mRight as VEcuVariantPatternCollection; }
            set { this.mRight = value; }
        }

        public EcuVariantPatternCollectionDiff(VEcuVariantPatternCollection left, VEcuVariantPatternCollection right, DiffResult result)
            : base(left, right, result)
        {
            // The capacity is the larger count, so left 3 and right 5 gives 5; with one null side
            // the other side's count is used, and with both null it is 0.
            int capacity = 0;

            if (left != null)
            {
                if (right != null)
                {
                    capacity = Math.Max(left.Count(), right.Count());
                }
                else
                {
                    capacity = left.Count();
                }
            }
            else if (right != null)
            {
                capacity = right.Count();
            }

            this.mProperties["EcuVariantPatternCollection"] = new DiffList<OdxElementDiff>(capacity);
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitEcuVariantPatternCollection(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // An added element exists only on the right, so the right side is visited; every other
            // result, including Unknown, visits the left.
            if (this.Result == DiffResult.Added)
            {
                visitor.VisitEcuVariantPatternCollection(this.Right);
            }
            else
            {
                visitor.VisitEcuVariantPatternCollection(this.Left);
            }
        }

        public EcuVariantPatternCollectionDiff(VEcuVariantPatternCollection left, VEcuVariantPatternCollection right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        /// <summary>
        /// Chains with two null sides, which gives an empty child list and an Unknown result.
        /// </summary>
        private EcuVariantPatternCollectionDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }
    }
}
