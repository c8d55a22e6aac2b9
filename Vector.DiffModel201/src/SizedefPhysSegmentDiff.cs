/*
 * Records how a left and a right sizedef phys segment compare, keeping both sides in the base
 * fields with a DiffResult alongside them. The hiding Left and Right properties cast those fields
 * to VSizedefPhysSegment. Accept either dispatches the whole diff to a diff-model visitor or
 * passes a single side to an element visitor.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for sizedef phys segment
    /// </summary>
    public class SizedefPhysSegmentDiff : PhysSegmentDiff, IDiffElement
    {
        public new VSizedefPhysSegment Left
        {
            get { return mLeft as VSizedefPhysSegment; }
            set { mLeft = value; }
        }

        public new VSizedefPhysSegment Right
        {
            get { return mRight as VSizedefPhysSegment; }
            set { mRight = value; }
        }

        public SizedefPhysSegmentDiff(VSizedefPhysSegment left, VSizedefPhysSegment right, DiffResult result)
            : base(left, right, result)
        {
        }

        public SizedefPhysSegmentDiff(VSizedefPhysSegment left, VSizedefPhysSegment right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private SizedefPhysSegmentDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitSizedefPhysSegment(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // An Added diff shows the right segment; any other result, Unknown included, shows the
            // left.
            if (Result == DiffResult.Added)
            {
                visitor.VisitSizedefPhysSegment(Right);
            }
            else
            {
                visitor.VisitSizedefPhysSegment(Left);
            }
        }
    }
}
