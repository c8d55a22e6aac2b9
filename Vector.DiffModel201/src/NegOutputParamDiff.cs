/*
 * Pairs the left and right neg output param of a comparison with its DiffResult. This diff goes to
 * the diff-model visitor; the element visitor receives one parameter, Right when the result is
 * Added and Left otherwise.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for neg output param
    /// </summary>
    public class NegOutputParamDiff : QualifiedDiff, IDiffElement
    {
        /// <summary>
        /// Typed view of the shared mLeft field; a stored object of another type reads back as
        /// null.
        /// </summary>
        public new VNegOutputParam Left
        {
            get { return mLeft as VNegOutputParam; }
            set { mLeft = value; }
        }

        public new VNegOutputParam Right
        {
            get { return mRight as VNegOutputParam; }
            set { mRight = value; }
        }

        public NegOutputParamDiff(VNegOutputParam left, VNegOutputParam right, DiffResult result)
            : base(left, right, result)
        {
        }

        public NegOutputParamDiff(VNegOutputParam left, VNegOutputParam right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private NegOutputParamDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitNegOutputParam(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            if (Result == DiffResult.Added)
            {
                visitor.VisitNegOutputParam(Right);
            }
            else
            {
                visitor.VisitNegOutputParam(Left);
            }
        }
    }
}
