/*
 * Builds a diff node over a left and a right VConfigRecordCollection and stores a DiffList of
 * child diffs in the inherited mProperties map under "ConfigRecordCollection". The constructor
 * creates that list with room for the larger side, and ConfigRecord gets or swaps it. Accept
 * either hands this node to a diff-model visitor or hands one side's collection to an element
 * visitor, chosen by Result.
 */
namespace Vector.DiffModel220
{
    using Vector.ODXToolset.ODX220Model;

    public class ConfigRecordCollectionDiff : OdxElementDiff, IDiffElement
    {
        public DiffList<OdxElementDiff> ConfigRecord
        {
            get
            {
                IDiffElement collection = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("ConfigRecordCollection", out collection);
                }

                return collection as DiffList<OdxElementDiff>;
            }

            set
            {
                mProperties["ConfigRecordCollection"] = value;
            }
        }

        public VConfigRecordCollection Left
        {
            get
            {
                // The as cast returns null when mLeft holds an element of another type, so callers
                // must check for null.
                return mLeft as VConfigRecordCollection;
            }

            set
            {
                mLeft = value;
            }
        }

        public VConfigRecordCollection Right
        {
            get
            {
                return mRight as VConfigRecordCollection;
            }

            set
            {
                mRight = value;
            }
        }

        public ConfigRecordCollectionDiff(VConfigRecordCollection left, VConfigRecordCollection right, DiffResult result)
            : base(left, right, result)
        {
            // List capacity calculation as number of pseudo children.
            int nChilds = 0;
            // Capacity is only a size hint: a left of 2 and a right of 7 reserve 7 slots, and the
            // list still grows if more are added.
            if (left != null)
            {
                if (right != null)
                {
                    nChilds = System.Math.Max(left.Count(), right.Count());
                }
                else
                {
                    nChilds = left.Count();
                }
            }
            else
            {
                if (right != null)
                {
                    nChilds = right.Count();
                }
            }

            // This write has no null check, so the base constructor must leave mProperties
            // non-null.
            mProperties["ConfigRecordCollection"] = new DiffList<OdxElementDiff>(nChilds);
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitConfigRecordCollection(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            if (Result == DiffResult.Added)
            {
                visitor.VisitConfigRecordCollection(this.Right);
            }
            else
            {
                visitor.VisitConfigRecordCollection(Left);
            }
        }

        public ConfigRecordCollectionDiff(VConfigRecordCollection left, VConfigRecordCollection right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        /// <summary>
        /// Both sides are null here, so the child list starts with capacity 0 and Result is
        /// Unknown.
        /// </summary>
        private ConfigRecordCollectionDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }
    }
}
