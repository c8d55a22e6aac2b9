/*
 * Diffs two datablock collections. On construction it places an empty DiffList of item diffs,
 * sized from the larger side, into mProperties under "DatablockCollection", and the Datablock
 * property reads or replaces it. Accept sends either this diff or one side's collection to the
 * visitor.
 */
using System;
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff of two datablock collections; the item diffs are kept under the key
    /// "DatablockCollection".
    /// </summary>
    public class DatablockCollectionDiff : OdxElementDiff, IDiffElement
    {
        public DiffList<OdxElementDiff> Datablock
        {
            get
            {
                // Null is returned when there is no property dictionary, no entry under the key,
                // or an entry of another type.
                IDiffElement diff = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("DatablockCollection", out diff);
                }
                return diff as DiffList<OdxElementDiff>;
            }
            set { mProperties["DatablockCollection"] = value; }
        }

        public new VDatablockCollection Left
        {
            get { return mLeft as VDatablockCollection; }
            set { mLeft = value; }
        }

        public new VDatablockCollection Right
        {
            get { return mRight as VDatablockCollection; }
            set { mRight = value; }
        }

        public DatablockCollectionDiff(VDatablockCollection left, VDatablockCollection right, DiffResult result)
            : base(left, right, result)
        {
            // For example, left 6 and right 6 give 6, left null and right 2 give 2, and both null
            // give 0; otherwise the larger count is used.
            int count = 0;
            if (left != null)
            {
                count = right != null ? Math.Max(left.Count(), right.Count()) : left.Count();
            }
            else if (right != null)
            {
                count = right.Count();
            }
            // Depends on mProperties having been created by the base constructor, and uses the
            // same key the Datablock property reads.
            mProperties["DatablockCollection"] = new DiffList<OdxElementDiff>(count);
        }

        public DatablockCollectionDiff(VDatablockCollection left, VDatablockCollection right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private DatablockCollectionDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitDatablockCollection(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // An Added result visits the right collection; every other result visits the left one.
            if (Result == DiffResult.Added)
            {
                visitor.VisitDatablockCollection(Right);
            }
            else
            {
                visitor.VisitDatablockCollection(Left);
            }
        }
    }
}
