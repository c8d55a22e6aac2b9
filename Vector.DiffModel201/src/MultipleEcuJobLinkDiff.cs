/*
 * Records the left and right multiple ecu job link of a comparison with its DiffResult. It
 * dispatches to the diff-model visitor directly, or to the element visitor with the side chosen by
 * the result. It also answers the IMultipleEcuJobRefDiagCommRefChoiceDiff queries as the
 * job-reference branch of that choice.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for multiple ecu job link
    /// </summary>
    public class MultipleEcuJobLinkDiff : OdxElementDiff, IMultipleEcuJobRefDiagCommRefChoiceDiff, IDiffElement
    {
        /// <summary>
        /// Typed view of the shared mLeft field; the setter writes the same field the base Left
        /// reads, so both views stay in step.
        /// </summary>
        public new VMultipleEcuJobLink Left
        {
            get { return mLeft as VMultipleEcuJobLink; }
            set { mLeft = value; }
        }

        public new VMultipleEcuJobLink Right
        {
            get { return mRight as VMultipleEcuJobLink; }
            set { mRight = value; }
        }

        public MultipleEcuJobLinkDiff(VMultipleEcuJobLink left, VMultipleEcuJobLink right, DiffResult result)
            : base(left, right, result)
        {
        }

        public MultipleEcuJobLinkDiff(VMultipleEcuJobLink left, VMultipleEcuJobLink right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private MultipleEcuJobLinkDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitMultipleEcuJobLink(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            if (Result == DiffResult.Added)
            {
                visitor.VisitMultipleEcuJobLink(Right);
            }
            else
            {
                visitor.VisitMultipleEcuJobLink(Left);
            }
        }

        /// <summary>
        /// This type is the job-reference branch, so the answer is fixed at true and
        /// GetAsMultipleEcuJobRef returns the same instance.
        /// </summary>
        public bool IsMultipleEcuJobRef()
        {
            return true;
        }

        public MultipleEcuJobLinkDiff GetAsMultipleEcuJobRef()
        {
            return this;
        }

        /// <summary>
        /// Fixed false for the other branch; callers should test this before calling
        /// GetAsDiagCommRef, which returns null here.
        /// </summary>
        public bool IsDiagCommRef()
        {
            return false;
        }

        public DiagCommLinkDiff GetAsDiagCommRef()
        {
            return null;
        }
    }
}
