/*
 * Diffs two datablock link collections. The constructor sizes an empty DiffList of item diffs from
 * both sides and keeps it in mProperties under "DatablockLinkCollection", which the DatablockLink
 * property exposes for reading and replacement. Accept passes either this diff or one side's
 * collection to the visitor.
 */
using System;
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff of two datablock link collections; the item diffs are kept under the key
    /// "DatablockLinkCollection".
    /// </summary>
    public class DatablockLinkCollectionDiff : OdxElementDiff, IDiffElement
    {
        public DiffList<OdxElementDiff> DatablockLink
        {
            get
            {
                // The result is null when mProperties is null, the key is not present, or the
                // value is not a DiffList<OdxElementDiff>.
                IDiffElement diff = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("DatablockLinkCollection", out diff);
                }
                return diff as DiffList<OdxElementDiff>;
            }
            set { mProperties["DatablockLinkCollection"] = value; }
        }

        public new VDatablockLinkCollection Left
        {
            get { return mLeft as VDatablockLinkCollection; }
            set { mLeft = value; }
        }

        public new VDatablockLinkCollection Right
        {
            get { return mRight as VDatablockLinkCollection; }
            set { mRight = value; }
        }

        public DatablockLinkCollectionDiff(VDatablockLinkCollection left, VDatablockLinkCollection right, DiffResult result)
            : base(left, right, result)
        {
            // Uses the larger count when both sides exist, else the present side's count, else 0;
            // for example, left 1 and right 4 give 4.
            int count = 0;
            if (left != null)
            {
                count = right != null ? Math.Max(left.Count(), right.Count()) : left.Count();
            }
            else if (right != null)
            {
                count = right.Count();
            }
            // Assumes the base constructor already created mProperties; the key must stay
            // identical to the one the DatablockLink property uses.
            mProperties["DatablockLinkCollection"] = new DiffList<OdxElementDiff>(count);
        }

        public DatablockLinkCollectionDiff(VDatablockLinkCollection left, VDatablockLinkCollection right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private DatablockLinkCollectionDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitDatablockLinkCollection(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Only an added collection is taken from Right; all other results use Left.
            if (Result == DiffResult.Added)
            {
                visitor.VisitDatablockLinkCollection(Right);
            }
            else
            {
                visitor.VisitDatablockLinkCollection(Left);
            }
        }
    }
}
