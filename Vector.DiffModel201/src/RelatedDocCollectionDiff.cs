/*
 * Compares two VRelatedDocCollection objects and, when built, places an empty DiffList of item
 * diffs in mProperties. The RelatedDoc property gets and sets that same entry by key, and visitors
 * are sent to VisitRelatedDocCollection with either the diff or one side.
 */
using System;
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff of two related doc collections; the item diffs are kept under the key
    /// "RelatedDocCollection".
    /// </summary>
    public class RelatedDocCollectionDiff : OdxElementDiff, IDiffElement
    {
        /// <summary>
        /// The getter returns null if mProperties is null, if the key is missing, or if the entry
        /// is not a DiffList&lt;OdxElementDiff&gt;.
        /// </summary>
        public DiffList<OdxElementDiff> RelatedDoc
        {
            get
            {
                IDiffElement diff = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("RelatedDocCollection", out diff);
                }
                return diff as DiffList<OdxElementDiff>;
            }
            // The setter does not check mProperties for null and replaces the list made in the
            // constructor.
            set { mProperties["RelatedDocCollection"] = value; }
        }

        public new VRelatedDocCollection Left
        {
            get { return mLeft as VRelatedDocCollection; }
            set { mLeft = value; }
        }

        public new VRelatedDocCollection Right
        {
            get { return mRight as VRelatedDocCollection; }
            set { mRight = value; }
        }

        public RelatedDocCollectionDiff(VRelatedDocCollection left, VRelatedDocCollection right, DiffResult result)
            : base(left, right, result)
        {
            // The larger count is used when both sides exist, otherwise the count of the side
            // present. For example, 4 and 1 give 4, null and 3 give 3, and two nulls give 0.
            int count = 0;
            if (left != null)
            {
                count = right != null ? Math.Max(left.Count(), right.Count()) : left.Count();
            }
            else if (right != null)
            {
                count = right.Count();
            }
            // This writes straight into mProperties, which the base constructor must already have
            // created.
            mProperties["RelatedDocCollection"] = new DiffList<OdxElementDiff>(count);
        }

        public RelatedDocCollectionDiff(VRelatedDocCollection left, VRelatedDocCollection right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private RelatedDocCollectionDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitRelatedDocCollection(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Only Added selects Right; all other results select Left.
            if (Result == DiffResult.Added)
            {
                visitor.VisitRelatedDocCollection(Right);
            }
            else
            {
                visitor.VisitRelatedDocCollection(Left);
            }
        }
    }
}
