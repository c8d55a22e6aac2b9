/*
 * Pairs the left and right multiple ecu job of one comparison with a DiffResult, and hands itself
 * to visitors in two ways. The diff-model visitor receives this diff object. The element visitor
 * receives a single job: Right when the result is Added, Left otherwise.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for multiple ecu job
    /// </summary>
    public class MultipleEcuJobDiff : QualifiedDiff, IDiffElement
    {
        /// <summary>
        /// Hides the base Left with a typed view of the shared mLeft field; if a stored object is
        /// not a VMultipleEcuJob, it reads back as null.
        /// </summary>
        public new VMultipleEcuJob Left
        {
            get { return mLeft as VMultipleEcuJob; }
            set { mLeft = value; }
        }

        public new VMultipleEcuJob Right
        {
            get { return mRight as VMultipleEcuJob; }
            set { mRight = value; }
        }

        public MultipleEcuJobDiff(VMultipleEcuJob left, VMultipleEcuJob right, DiffResult result)
            : base(left, right, result)
        {
        }

        public MultipleEcuJobDiff(VMultipleEcuJob left, VMultipleEcuJob right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private MultipleEcuJobDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitMultipleEcuJob(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            if (Result == DiffResult.Added)
            {
                visitor.VisitMultipleEcuJob(Right);
            }
            else
            {
                visitor.VisitMultipleEcuJob(Left);
            }
        }
    }
}
