/*
 * Holds a left and a right segment for comparison and derives from QualifiedDiff. Left and Right
 * narrow the shared base fields to VSegment. Accept either passes this diff to a diff-model
 * visitor or passes the right segment, when Result is Added, or the left segment otherwise, to an
 * element visitor.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for segment
    /// </summary>
    public class SegmentDiff : QualifiedDiff, IDiffElement
    {
        /// <summary>
        /// The "as" cast makes this null when mLeft holds another type; the setter writes the base
        /// field.
        /// </summary>
        public new VSegment Left
        {
            get { return mLeft as VSegment; }
            set { mLeft = value; }
        }

        public new VSegment Right
        {
            get { return mRight as VSegment; }
            set { mRight = value; }
        }

        public SegmentDiff(VSegment left, VSegment right, DiffResult result)
            : base(left, right, result)
        {
        }

        public SegmentDiff(VSegment left, VSegment right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private SegmentDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitSegment(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Unknown and Removed both take the Left branch, so Right is used only for Added.
            if (Result == DiffResult.Added)
            {
                visitor.VisitSegment(Right);
            }
            else
            {
                visitor.VisitSegment(Left);
            }
        }
    }
}
