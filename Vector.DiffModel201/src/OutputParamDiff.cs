/*
 * Records how a left and a right output param differ, typed as VOutputParam over the base fields,
 * with the result defaulting to Unknown. In the out param if choice it is the output-param branch:
 * IsOutputParam is true and GetAsOutputParam returns this. The value branch answers false and
 * null. Accept sends a visitor either the diff or the compared param.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for output param
    /// </summary>
    public class OutputParamDiff : QualifiedDiff, IOutParamIfDiff, IDiffElement
    {
        public new VOutputParam Left
        {
            get { return mLeft as VOutputParam; }
            set { mLeft = value; }
        }

        public new VOutputParam Right
        {
            get { return mRight as VOutputParam; }
            set { mRight = value; }
        }

        public OutputParamDiff(VOutputParam left, VOutputParam right, DiffResult result)
            : base(left, right, result)
        {
        }

        public OutputParamDiff(VOutputParam left, VOutputParam right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private OutputParamDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitOutputParam(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Only an Added result visits Right. All other results visit Left.
            if (Result == DiffResult.Added)
            {
                visitor.VisitOutputParam(Right);
            }
            else
            {
                visitor.VisitOutputParam(Left);
            }
        }

        public bool IsOutputParam()
        {
            return true;
        }

        /// <summary>
        /// Returning this gives a caller that checked IsOutputParam a typed diff without a cast.
        /// </summary>
        public OutputParamDiff GetAsOutputParam()
        {
            return this;
        }

        public bool IsValue()
        {
            return false;
        }

        /// <summary>
        /// Always null here, because this diff is never the value branch.
        /// </summary>
        public ValueDiff GetAsValue()
        {
            return null;
        }
    }
}
