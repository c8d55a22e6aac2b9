/*
 * Compares two session collections and keeps their item diffs in a DiffList under the key
 * "SessionCollection". The constructor creates that list with a count taken from the larger
 * collection, so the Session property returns it from the start. Left and Right retype the base
 * fields. The Accept overloads route a visitor to this diff or to one compared collection.
 */
using System;
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff of two session collections; the item diffs are kept under the key "SessionCollection".
    /// </summary>
    public class SessionCollectionDiff : OdxElementDiff, IDiffElement
    {
        /// <summary>
        /// Gives null if mProperties is null, the key is absent, or the stored value is not a
        /// DiffList&lt;OdxElementDiff&gt;.
        /// </summary>
        public DiffList<OdxElementDiff> Session
        {
            get
            {
                IDiffElement diff = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("SessionCollection", out diff);
                }
                return diff as DiffList<OdxElementDiff>;
            }
            set { mProperties["SessionCollection"] = value; }
        }

        /// <summary>
        /// Reads mLeft through "as", so a value of another type reads as null.
        /// </summary>
        public new VSessionCollection Left
        {
            get { return mLeft as VSessionCollection; }
            set { mLeft = value; }
        }

        public new VSessionCollection Right
        {
            get { return mRight as VSessionCollection; }
            set { mRight = value; }
        }

        public SessionCollectionDiff(VSessionCollection left, VSessionCollection right, DiffResult result)
            : base(left, right, result)
        {
            // Example: left 1 and right 4 give 4; left 3 and right null give 3; both null give 0.
            int count = 0;
            if (left != null)
            {
                count = right != null ? Math.Max(left.Count(), right.Count()) : left.Count();
            }
            else if (right != null)
            {
                count = right.Count();
            }
            mProperties["SessionCollection"] = new DiffList<OdxElementDiff>(count);
        }

        public SessionCollectionDiff(VSessionCollection left, VSessionCollection right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        /// <summary>
        /// The private constructor passes nulls, so the list it stores is empty, with count 0.
        /// </summary>
        private SessionCollectionDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitSessionCollection(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Right is passed only for Added; otherwise Left is passed.
            if (Result == DiffResult.Added)
            {
                visitor.VisitSessionCollection(Right);
            }
            else
            {
                visitor.VisitSessionCollection(Left);
            }
        }
    }
}
