/*
 * Diffs two VRequestCollection objects. The constructor stores an empty DiffList of item diffs in
 * mProperties, and the Request property reads or swaps it under the same key. Visitors go to
 * VisitRequestCollection with either the diff or one side.
 */
using System;
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff of two request collections; the item diffs are kept under the key "RequestCollection".
    /// </summary>
    public class RequestCollectionDiff : OdxElementDiff, IDiffElement
    {
        /// <summary>
        /// The getter returns null when mProperties is null, when the key is absent, or when the
        /// stored entry is not a DiffList&lt;OdxElementDiff&gt;.
        /// </summary>
        public DiffList<OdxElementDiff> Request
        {
            get
            {
                IDiffElement diff = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("RequestCollection", out diff);
                }
                return diff as DiffList<OdxElementDiff>;
            }
            // The setter indexes mProperties unchecked and overwrites the constructor's list.
            set { mProperties["RequestCollection"] = value; }
        }

        public new VRequestCollection Left
        {
            get { return mLeft as VRequestCollection; }
            set { mLeft = value; }
        }

        public new VRequestCollection Right
        {
            get { return mRight as VRequestCollection; }
            set { mRight = value; }
        }

        public RequestCollectionDiff(VRequestCollection left, VRequestCollection right, DiffResult result)
            : base(left, right, result)
        {
            // The count is the larger side if both exist, otherwise the side present. For example,
            // 5 and 5 give 5, null and 2 give 2, and both null give 0.
            int count = 0;
            if (left != null)
            {
                count = right != null ? Math.Max(left.Count(), right.Count()) : left.Count();
            }
            else if (right != null)
            {
                count = right.Count();
            }
            // This runs after the base constructor and expects mProperties to exist already.
            mProperties["RequestCollection"] = new DiffList<OdxElementDiff>(count);
        }

        public RequestCollectionDiff(VRequestCollection left, VRequestCollection right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private RequestCollectionDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitRequestCollection(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Right is chosen only for Added; any other result chooses Left.
            if (Result == DiffResult.Added)
            {
                visitor.VisitRequestCollection(Right);
            }
            else
            {
                visitor.VisitRequestCollection(Left);
            }
        }
    }
}
