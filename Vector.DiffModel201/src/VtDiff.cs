/*
 * Wraps the left and right VVt of a comparison with a DiffResult on the OdxElementDiff base. It
 * forwards either itself to a diff-model visitor or one side's VVt to an element visitor.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for vt
    /// </summary>
    public class VtDiff : OdxElementDiff, IDiffElement
    {
        public new VVt Left
        {
            get { return mLeft as VVt; }
            set { mLeft = value; }
        }

        public new VVt Right
        {
            get { return mRight as VVt; }
            set { mRight = value; }
        }

        public VtDiff(VVt left, VVt right, DiffResult result)
            : base(left, right, result)
        {
        }

        /// <summary>
        /// Starts the result as DiffResult.Unknown by delegating to the three-argument constructor.
        /// </summary>
        public VtDiff(VVt left, VVt right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private VtDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitVt(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Chooses Right only when the result is Added.
            if (Result == DiffResult.Added)
            {
                visitor.VisitVt(Right);
            }
            else
            {
                visitor.VisitVt(Left);
            }
        }
    }
}
