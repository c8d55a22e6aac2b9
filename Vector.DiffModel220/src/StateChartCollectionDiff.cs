/*
 * Holds the comparison of two state chart collections, one left and one right, together with a
 * list of child element diffs kept under the "StateChartCollection" key of the inherited property
 * map. The constructor creates that list from the sizes of both sides. The two Accept methods send
 * either this diff, or one of its two sides, to a visitor.
 */
using Vector.ODXToolset.ODX220Model;
namespace Vector.DiffModel220
{
    public class StateChartCollectionDiff : OdxElementDiff, IDiffElement
    {
        public DiffList<OdxElementDiff> StateChart
        {
            get
            {
                // Gives null when the property map is missing, the key is absent, or the stored
                // value is not a DiffList of OdxElementDiff.
                IDiffElement value = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("StateChartCollection", out value);
                }
                return (value as DiffList<OdxElementDiff>);
            }
            set
            {
                mProperties["StateChartCollection"] = value;
            }
        }
        public VStateChartCollection Left
        {
            get
            {
                return mLeft as VStateChartCollection;
            }
            set
            {
                mLeft = value;
            }
        }
        public VStateChartCollection Right
        {
            get
            {
                return mRight as VStateChartCollection;
            }
            set
            {
                mRight = value;
            }
        }

        #region Constructors

        public StateChartCollectionDiff(VStateChartCollection left, VStateChartCollection right, DiffResult result)
            : base(left, right, result)
        {
            // Takes the larger count when both sides exist, otherwise the count of the side
            // present: a left side of 3 and a right side of 5 give 5, and two null sides give 0.
            int count = 0;
            if (left != null)
            {
                count = right != null ? System.Math.Max(left.Count(), right.Count()) : left.Count();
            }
            else if (right != null)
            {
                count = right.Count();
            }

            mProperties["StateChartCollection"] = new DiffList<OdxElementDiff>(count);
        }


        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitStateChartCollection(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // An added element has only a right side, so the right one is visited; any other
            // result, Unknown included, visits the left.
            if (this.Result == DiffResult.Added)
            {
                visitor.VisitStateChartCollection(this.Right);
            }
            else
            {
                visitor.VisitStateChartCollection(this.Left);
            }
        }

        public StateChartCollectionDiff(VStateChartCollection left, VStateChartCollection right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        /// <summary>
        /// Chains with both sides null, so the child list is created with a count of 0.
        /// </summary>
        private StateChartCollectionDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        #endregion Constructors
    }
}
