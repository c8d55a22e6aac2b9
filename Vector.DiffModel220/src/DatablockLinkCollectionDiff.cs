/*
 * Wraps a left and a right VDatablockLinkCollection as one diff node, holding their child diffs in
 * a DiffList kept in mProperties under "DatablockLinkCollection". Construction sizes the list from
 * the larger collection count, and DatablockLink lets later code read or replace it. Visitors
 * reach the node through Accept, which passes either the node itself or the Right collection for
 * Added results and the Left collection otherwise.
 */
namespace Vector.DiffModel220
{
    using Vector.ODXToolset.ODX220Model;

    public class DatablockLinkCollectionDiff : OdxElementDiff, IDiffElement
    {
        public DiffList<OdxElementDiff> DatablockLink
        {
            get
            {
                // When mProperties is null, the key is absent, or the value has another type, the
                // result is null rather than an exception.
                IDiffElement collection = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("DatablockLinkCollection", out collection);
                }

                return collection as DiffList<OdxElementDiff>;
            }

            set
            {
                mProperties["DatablockLinkCollection"] = value;
            }
        }

        public VDatablockLinkCollection Left
        {
            get
            {
                return mLeft as VDatablockLinkCollection;
            }

            set
            {
                mLeft = value;
            }
        }

        public VDatablockLinkCollection Right
        {
            get
            {
                return mRight as VDatablockLinkCollection;
            }

            set
            {
                mRight = value;
            }
        }

        public DatablockLinkCollectionDiff(VDatablockLinkCollection left, VDatablockLinkCollection right, DiffResult result)
            : base(left, right, result)
        {
            // List capacity calculation as number of pseudo children.
            int nChilds = 0;
            // Example: both sides with 3 items give capacity 3, a right-only collection of 8 gives
            // 8, and two null sides give 0.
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

            // The setter for DatablockLink overwrites this same entry, so a replacement list must
            // keep this key.
            mProperties["DatablockLinkCollection"] = new DiffList<OdxElementDiff>(nChilds);
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitDatablockLinkCollection(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Unknown, Removed and other non-Added results all route Left to the visitor.
            if (Result == DiffResult.Added)
            {
                visitor.VisitDatablockLinkCollection(this.Right);
            }
            else
            {
                visitor.VisitDatablockLinkCollection(Left);
            }
        }

        public DatablockLinkCollectionDiff(VDatablockLinkCollection left, VDatablockLinkCollection right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private DatablockLinkCollectionDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }
    }
}
