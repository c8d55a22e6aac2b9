/*
 * Pairs a left and a right sizedef filter with a DiffResult and re-exposes both sides as
 * VSizedefFilter over the base fields mLeft and mRight. Visitors reach it in two ways: a
 * diff-model visitor gets the diff object itself, while an element visitor gets only one side,
 * chosen by the result.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for sizedef filter
    /// </summary>
    public class SizedefFilterDiff : FilterDiff, IDiffElement
    {
        public new VSizedefFilter Left
        {
            // The as cast yields null when the stored left is not a VSizedefFilter.
            get { return mLeft as VSizedefFilter; }
            set { mLeft = value; }
        }

        public new VSizedefFilter Right
        {
            get { return mRight as VSizedefFilter; }
            set { mRight = value; }
        }

        public SizedefFilterDiff(VSizedefFilter left, VSizedefFilter right, DiffResult result)
            : base(left, right, result)
        {
        }

        public SizedefFilterDiff(VSizedefFilter left, VSizedefFilter right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private SizedefFilterDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitSizedefFilter(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            if (Result == DiffResult.Added)
            {
                visitor.VisitSizedefFilter(Right);
            }
            else
            {
                visitor.VisitSizedefFilter(Left);
            }
        }
    }
}
