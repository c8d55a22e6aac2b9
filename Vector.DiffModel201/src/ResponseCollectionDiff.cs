/*
 * Diffs two VResponseCollection objects. The constructor puts an empty DiffList of item diffs into
 * mProperties, and the Response property reads or replaces that entry by the same key. Visitors
 * are forwarded to VisitResponseCollection with either the diff or one side.
 */
using System;
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff of two response collections; the item diffs are kept under the key
    /// "ResponseCollection".
    /// </summary>
    public class ResponseCollectionDiff : OdxElementDiff, IDiffElement
    {
        /// <summary>
        /// The getter returns null when mProperties is null, the key is missing, or the entry is
        /// not a DiffList&lt;OdxElementDiff&gt;.
        /// </summary>
        public DiffList<OdxElementDiff> Response
        {
            get
            {
                IDiffElement diff = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("ResponseCollection", out diff);
                }
                return diff as DiffList<OdxElementDiff>;
            }
            // The setter indexes mProperties without a null check and replaces the list stored by
            // the constructor.
            set { mProperties["ResponseCollection"] = value; }
        }

        public new VResponseCollection Left
        {
            get { return mLeft as VResponseCollection; }
            set { mLeft = value; }
        }

        public new VResponseCollection Right
        {
            get { return mRight as VResponseCollection; }
            set { mRight = value; }
        }

        public ResponseCollectionDiff(VResponseCollection left, VResponseCollection right, DiffResult result)
            : base(left, right, result)
        {
            // The larger count is taken when both sides exist, otherwise the count of the side
            // present. For example, 1 and 6 give 6, 8 and null give 8, and both null give 0.
            int count = 0;
            if (left != null)
            {
                count = right != null ? Math.Max(left.Count(), right.Count()) : left.Count();
            }
            else if (right != null)
            {
                count = right.Count();
            }
            // This body indexes mProperties directly, so the base constructor must already have
            // created it.
            mProperties["ResponseCollection"] = new DiffList<OdxElementDiff>(count);
        }

        public ResponseCollectionDiff(VResponseCollection left, VResponseCollection right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private ResponseCollectionDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitResponseCollection(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Only Added chooses Right; every other result, Unknown included, chooses Left.
            if (Result == DiffResult.Added)
            {
                visitor.VisitResponseCollection(Right);
            }
            else
            {
                visitor.VisitResponseCollection(Left);
            }
        }
    }
}
