/*
 * Pairs a left and a right VCompuDefaultValue with a DiffResult. It gives this diff to the diff
 * visitor and one side to the element visitor, choosing Right only for an Added result.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for compu default value
    /// </summary>
    public class CompuDefaultValueDiff : OdxElementDiff, IDiffElement
    {
        /// <summary>
        /// An as cast over the inherited mLeft, giving null when it holds a different type.
        /// </summary>
        public new VCompuDefaultValue Left
        {
            get { return mLeft as VCompuDefaultValue; }
            set { mLeft = value; }
        }

        public new VCompuDefaultValue Right
        {
            get { return mRight as VCompuDefaultValue; }
            set { mRight = value; }
        }

        public CompuDefaultValueDiff(VCompuDefaultValue left, VCompuDefaultValue right, DiffResult result)
            : base(left, right, result)
        {
        }

        /// <summary>
        /// When no result is given, it starts as DiffResult.Unknown.
        /// </summary>
        public CompuDefaultValueDiff(VCompuDefaultValue left, VCompuDefaultValue right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private CompuDefaultValueDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitCompuDefaultValue(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Added visits Right; every other result, Unknown included, visits Left.
            if (Result == DiffResult.Added)
            {
                visitor.VisitCompuDefaultValue(Right);
            }
            else
            {
                visitor.VisitCompuDefaultValue(Left);
            }
        }
    }
}
