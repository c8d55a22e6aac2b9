/*
 * Holds a left and a right hierarchy element link with a DiffResult, exposes them through typed
 * Left and Right properties, and forwards itself or one of its sides to the matching visitor.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for hierarchy element link
    /// </summary>
    public class HierarchyElementLinkDiff : OdxElementDiff, IDiffElement
    {
        /// <summary>
        /// The as-cast returns null if mLeft holds anything other than a VHierarchyElementLink.
        /// </summary>
        public new VHierarchyElementLink Left
        {
            get { return mLeft as VHierarchyElementLink; }
            set { mLeft = value; }
        }

        public new VHierarchyElementLink Right
        {
            get { return mRight as VHierarchyElementLink; }
            set { mRight = value; }
        }

        public HierarchyElementLinkDiff(VHierarchyElementLink left, VHierarchyElementLink right, DiffResult result)
            : base(left, right, result)
        {
        }

        /// <summary>
        /// The result defaults to DiffResult.Unknown.
        /// </summary>
        public HierarchyElementLinkDiff(VHierarchyElementLink left, VHierarchyElementLink right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private HierarchyElementLinkDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitHierarchyElementLink(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Only Added selects Right, and every other result selects Left.
            if (Result == DiffResult.Added)
            {
                visitor.VisitHierarchyElementLink(Right);
            }
            else
            {
                visitor.VisitHierarchyElementLink(Left);
            }
        }
    }
}
