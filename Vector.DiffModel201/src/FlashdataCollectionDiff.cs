/*
 * Diffs two flashdata collections. The constructor sizes a fresh item list from the compared
 * collections and puts it in mProperties, the Flashdata property reads or swaps that list, and the
 * Accept overloads pass either the diff or one collection to a visitor.
 */
using System;
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff of two flashdata collections; the item diffs are kept under the key
    /// "FlashdataCollection".
    /// </summary>
    public class FlashdataCollectionDiff : OdxElementDiff, IDiffElement
    {
        /// <summary>
        /// Returns null if mProperties is null, the key is absent, or the stored value is not a
        /// DiffList&lt;OdxElementDiff&gt;; setting replaces the entry under the same key the
        /// constructor uses.
        /// </summary>
        public DiffList<OdxElementDiff> Flashdata
        {
            get
            {
                IDiffElement diff = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("FlashdataCollection", out diff);
                }
                return diff as DiffList<OdxElementDiff>;
            }
            set { mProperties["FlashdataCollection"] = value; }
        }

        public new VFlashdataCollection Left
        {
            get { return mLeft as VFlashdataCollection; }
            set { mLeft = value; }
        }

        public new VFlashdataCollection Right
        {
            get { return mRight as VFlashdataCollection; }
            set { mRight = value; }
        }

        public FlashdataCollectionDiff(VFlashdataCollection left, VFlashdataCollection right, DiffResult result)
            : base(left, right, result)
        {
            // The count covers the longer side when both exist: left 2 and right 7 give 7; only
            // left with 4 gives 4; neither gives 0.
            int count = 0;
            if (left != null)
            {
                count = right != null ? Math.Max(left.Count(), right.Count()) : left.Count();
            }
            else if (right != null)
            {
                count = right.Count();
            }
            // Written straight into mProperties, which the base constructor must already have
            // created or this throws.
            mProperties["FlashdataCollection"] = new DiffList<OdxElementDiff>(count);
        }

        public FlashdataCollectionDiff(VFlashdataCollection left, VFlashdataCollection right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private FlashdataCollectionDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitFlashdataCollection(this);
        }

        /// <summary>
        /// Added visits Right, any other result visits Left.
        /// </summary>
        public override void Accept(VOdxElementVisitor visitor)
        {
            if (Result == DiffResult.Added)
            {
                visitor.VisitFlashdataCollection(Right);
            }
            else
            {
                visitor.VisitFlashdataCollection(Left);
            }
        }
    }
}
