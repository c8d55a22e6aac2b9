/*
 * Compares two ident desc collections and stores a DiffList for their item diffs under
 * "IdentDescCollection" in the base mProperties. The constructor chooses the list's size from the
 * counts of both sides, and IdentDesc is the typed access path to that list. Accept passes this
 * diff to the diff-model visitor, or passes one compared collection to the element visitor,
 * depending on Result.
 */
using System;
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff of two ident desc collections; the item diffs are kept under the key
    /// "IdentDescCollection".
    /// </summary>
    public class IdentDescCollectionDiff : OdxElementDiff, IDiffElement
    {
        /// <summary>
        /// Yields null if mProperties is null, if the key is absent, or if the value there is not a
        /// DiffList&lt;OdxElementDiff&gt;.
        /// </summary>
        public DiffList<OdxElementDiff> IdentDesc
        {
            get
            {
                IDiffElement diff = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("IdentDescCollection", out diff);
                }
                return diff as DiffList<OdxElementDiff>;
            }
            set { mProperties["IdentDescCollection"] = value; }
        }

        public new VIdentDescCollection Left
        {
            get { return mLeft as VIdentDescCollection; }
            set { mLeft = value; }
        }

        /// <summary>
        /// This hides the base Right, and the as-cast gives null for a non-VIdentDescCollection in
        /// mRight.
        /// </summary>
        public new VIdentDescCollection Right
        {
            get { return mRight as VIdentDescCollection; }
            set { mRight = value; }
        }

        public IdentDescCollectionDiff(VIdentDescCollection left, VIdentDescCollection right, DiffResult result)
            : base(left, right, result)
        {
            int count = 0;
            if (left != null)
            {
                // For example, left 2 and right 7 give 7, and left 6 with right null gives 6.
                count = right != null ? Math.Max(left.Count(), right.Count()) : left.Count();
            }
            else if (right != null)
            {
                count = right.Count();
            }
            // The list is stored even when both sides are null, with a count of 0.
            mProperties["IdentDescCollection"] = new DiffList<OdxElementDiff>(count);
        }

        public IdentDescCollectionDiff(VIdentDescCollection left, VIdentDescCollection right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private IdentDescCollectionDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitIdentDescCollection(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Added visits Right, and Removed, Unknown or any other result visits Left.
            if (Result == DiffResult.Added)
            {
                visitor.VisitIdentDescCollection(Right);
            }
            else
            {
                visitor.VisitIdentDescCollection(Left);
            }
        }
    }
}
