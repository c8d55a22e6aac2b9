/*
 * Pairs a left and a right hierarchy element link collection with a DiffResult, and gives the
 * diffs of their items one DiffList. The constructor sizes that list from both sides and stores it
 * in the base class's mProperties under "HierarchyElementLinkCollection". HierarchyElementLink
 * reads it back from there. The two Accept overloads hand either this diff or one of the compared
 * collections to the matching visitor method.
 */
using System;
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff of two hierarchy element link collections; the item diffs are kept under the key
    /// "HierarchyElementLinkCollection".
    /// </summary>
    public class HierarchyElementLinkCollectionDiff : OdxElementDiff, IDiffElement
    {
        /// <summary>
        /// The getter returns null when mProperties is null, when the key is missing, or when the
        /// stored value is not a DiffList&lt;OdxElementDiff&gt;. The setter writes the key
        /// directly.
        /// </summary>
        public DiffList<OdxElementDiff> HierarchyElementLink
        {
            get
            {
                IDiffElement diff = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("HierarchyElementLinkCollection", out diff);
                }
                return diff as DiffList<OdxElementDiff>;
            }
            set { mProperties["HierarchyElementLinkCollection"] = value; }
        }

        /// <summary>
        /// This hides the base Left, and the as-cast yields null for any mLeft that is not a
        /// VHierarchyElementLinkCollection.
        /// </summary>
        public new VHierarchyElementLinkCollection Left
        {
            get { return mLeft as VHierarchyElementLinkCollection; }
            set { mLeft = value; }
        }

        public new VHierarchyElementLinkCollection Right
        {
            get { return mRight as VHierarchyElementLinkCollection; }
            set { mRight = value; }
        }

        public HierarchyElementLinkCollectionDiff(VHierarchyElementLinkCollection left, VHierarchyElementLinkCollection right, DiffResult result)
            : base(left, right, result)
        {
            int count = 0;
            if (left != null)
            {
                // The count is the larger of the two counts when both sides exist, otherwise the
                // count of the side present. Left 3 and right 5 give 5, left null and right 4 give
                // 4, and both null keep 0.
                count = right != null ? Math.Max(left.Count(), right.Count()) : left.Count();
            }
            else if (right != null)
            {
                count = right.Count();
            }
            mProperties["HierarchyElementLinkCollection"] = new DiffList<OdxElementDiff>(count);
        }

        public HierarchyElementLinkCollectionDiff(VHierarchyElementLinkCollection left, VHierarchyElementLinkCollection right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        /// <summary>
        /// With both sides null, the list is created with a count of 0.
        /// </summary>
        private HierarchyElementLinkCollectionDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitHierarchyElementLinkCollection(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Added hands Right to the element visitor, and any other result, Unknown included,
            // hands Left.
            if (Result == DiffResult.Added)
            {
                visitor.VisitHierarchyElementLinkCollection(Right);
            }
            else
            {
                visitor.VisitHierarchyElementLinkCollection(Left);
            }
        }
    }
}
