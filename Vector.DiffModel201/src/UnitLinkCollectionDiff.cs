/*
 * Builds the diff between two unit link collections. The constructor creates a DiffList of item
 * diffs and stores it in the shared mProperties map under the key "UnitLinkCollection", and the
 * UnitLink property reads and replaces that same entry. Visitors are routed as in the
 * single-element diffs: Added chooses the right collection, and any other result chooses the left.
 */
using System;
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff of two unit link collections; the item diffs are kept under the key
    /// "UnitLinkCollection".
    /// </summary>
    public class UnitLinkCollectionDiff : OdxElementDiff, IDiffElement
    {
        /// <summary>
        /// Returns null when mProperties is null, when the key is absent, or when the stored value
        /// is not a DiffList&lt;OdxElementDiff&gt;. The key string must stay identical to the one
        /// the constructor writes.
        /// </summary>
        public DiffList<OdxElementDiff> UnitLink
        {
            get
            {
                IDiffElement diff = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("UnitLinkCollection", out diff);
                }
                return diff as DiffList<OdxElementDiff>;
            }
            set { mProperties["UnitLinkCollection"] = value; }
        }

        public new VUnitLinkCollection Left
        {
            get { return mLeft as VUnitLinkCollection; }
            set { mLeft = value; }
        }

        public new VUnitLinkCollection Right
        {
            get { return mRight as VUnitLinkCollection; }
            set { mRight = value; }
        }

        public UnitLinkCollectionDiff(VUnitLinkCollection left, VUnitLinkCollection right, DiffResult result)
            : base(left, right, result)
        {
            // The count comes from the larger side, or from the only non-null side. For example,
            // left 3 and right 5 give 5, left 4 with right null gives 4, and both null give 0.
            int count = 0;
            if (left != null)
            {
                count = right != null ? Math.Max(left.Count(), right.Count()) : left.Count();
            }
            else if (right != null)
            {
                count = right.Count();
            }
            mProperties["UnitLinkCollection"] = new DiffList<OdxElementDiff>(count);
        }

        public UnitLinkCollectionDiff(VUnitLinkCollection left, VUnitLinkCollection right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        /// <summary>
        /// With both sides null and result Unknown, the item list is created with count 0.
        /// </summary>
        private UnitLinkCollectionDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitUnitLinkCollection(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Only Added visits Right. Every other result visits Left, which is null for a diff
            // built without a left collection.
            if (Result == DiffResult.Added)
            {
                visitor.VisitUnitLinkCollection(Right);
            }
            else
            {
                visitor.VisitUnitLinkCollection(Left);
            }
        }
    }
}
