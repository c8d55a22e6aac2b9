/*
 * Compares two VDataObjectPropLink elements and records a DiffResult. The diff itself goes to
 * diff-model visitors, and the left or right link goes to element visitors.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for data object prop link
    /// </summary>
    public class DataObjectPropLinkDiff : OdxElementDiff, IDiffElement
    {
        /// <summary>
        /// mLeft is cast with as, so a missing or differently typed value reads as null.
        /// </summary>
        public new VDataObjectPropLink Left
        {
            get { return mLeft as VDataObjectPropLink; }
            set { mLeft = value; }
        }

        public new VDataObjectPropLink Right
        {
            get { return mRight as VDataObjectPropLink; }
            set { mRight = value; }
        }

        public DataObjectPropLinkDiff(VDataObjectPropLink left, VDataObjectPropLink right, DiffResult result)
            : base(left, right, result)
        {
        }

        public DataObjectPropLinkDiff(VDataObjectPropLink left, VDataObjectPropLink right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        /// <summary>
        /// With no arguments, both sides are null and the result is Unknown.
        /// </summary>
        private DataObjectPropLinkDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitDataObjectPropLink(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Picks Right only for Added results, since the left side is absent then; otherwise
            // Left is visited.
            if (Result == DiffResult.Added)
            {
                visitor.VisitDataObjectPropLink(Right);
            }
            else
            {
                visitor.VisitDataObjectPropLink(Left);
            }
        }
    }
}
