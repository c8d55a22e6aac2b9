/*
 * Compares two session desc collections and keeps their item diffs in a DiffList under the key
 * "SessionDescCollection" in mProperties. The constructor creates that list before anything else
 * can read it, so the SessionDesc property sees it immediately. Left and Right retype the base
 * fields. The Accept overloads send a visitor either this diff or the compared collection picked
 * by Result.
 */
using System;
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff of two session desc collections; the item diffs are kept under the key
    /// "SessionDescCollection".
    /// </summary>
    public class SessionDescCollectionDiff : OdxElementDiff, IDiffElement
    {
        /// <summary>
        /// Null is returned when mProperties is null, when the key is missing, or when the stored
        /// value is not a DiffList&lt;OdxElementDiff&gt;. Assigning replaces the list the
        /// constructor made.
        /// </summary>
        public DiffList<OdxElementDiff> SessionDesc
        {
            get
            {
                IDiffElement diff = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("SessionDescCollection", out diff);
                }
                return diff as DiffList<OdxElementDiff>;
            }
            set { mProperties["SessionDescCollection"] = value; }
        }

        /// <summary>
        /// The "as" cast over mLeft turns any other type into null.
        /// </summary>
        public new VSessionDescCollection Left
        {
            get { return mLeft as VSessionDescCollection; }
            set { mLeft = value; }
        }

        public new VSessionDescCollection Right
        {
            get { return mRight as VSessionDescCollection; }
            set { mRight = value; }
        }

        public SessionDescCollectionDiff(VSessionDescCollection left, VSessionDescCollection right, DiffResult result)
            : base(left, right, result)
        {
            // The larger size wins when both sides exist: left 10 and right 6 give 10. A single
            // present side gives its own size, and no sides give 0.
            int count = 0;
            if (left != null)
            {
                count = right != null ? Math.Max(left.Count(), right.Count()) : left.Count();
            }
            else if (right != null)
            {
                count = right.Count();
            }
            mProperties["SessionDescCollection"] = new DiffList<OdxElementDiff>(count);
        }

        public SessionDescCollectionDiff(VSessionDescCollection left, VSessionDescCollection right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        /// <summary>
        /// The private constructor still stores an empty list with count 0, because both sides are
        /// null.
        /// </summary>
        private SessionDescCollectionDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitSessionDescCollection(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Added visits Right; Removed, Unknown and the rest visit Left.
            if (Result == DiffResult.Added)
            {
                visitor.VisitSessionDescCollection(Right);
            }
            else
            {
                visitor.VisitSessionDescCollection(Left);
            }
        }
    }
}
