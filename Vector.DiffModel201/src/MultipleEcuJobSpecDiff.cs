/*
 * Pairs the left and right multiple ecu job spec of one comparison with a DiffResult. It passes
 * itself to the diff-model visitor, and passes one spec to the element visitor, picked by the
 * result.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for multiple ecu job spec
    /// </summary>
    public class MultipleEcuJobSpecDiff : QualifiedDiff, IDiffElement
    {
        public new VMultipleEcuJobSpec Left
        {
            get { return mLeft as VMultipleEcuJobSpec; }
            set { mLeft = value; }
        }

        public new VMultipleEcuJobSpec Right
        {
            get { return mRight as VMultipleEcuJobSpec; }
            set { mRight = value; }
        }

        public MultipleEcuJobSpecDiff(VMultipleEcuJobSpec left, VMultipleEcuJobSpec right, DiffResult result)
            : base(left, right, result)
        {
        }

        public MultipleEcuJobSpecDiff(VMultipleEcuJobSpec left, VMultipleEcuJobSpec right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private MultipleEcuJobSpecDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitMultipleEcuJobSpec(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Only Added selects Right. Every other result, Unknown included, passes Left, which
            // is null when the diff was built with only a right side.
            if (Result == DiffResult.Added)
            {
                visitor.VisitMultipleEcuJobSpec(Right);
            }
            else
            {
                visitor.VisitMultipleEcuJobSpec(Left);
            }
        }
    }
}
