/*
 * Pairs a left and a right VCompuInverseValue with a DiffResult. It dispatches this diff to an
 * OdxDiffModelVisitor and one side to a VOdxElementVisitor, with the side chosen by the result.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for compu inverse value
    /// </summary>
    public class CompuInverseValueDiff : OdxElementDiff, IDiffElement
    {
        /// <summary>
        /// The getter casts the inherited mLeft with as; a mismatched type yields null.
        /// </summary>
        public new VCompuInverseValue Left
        {
            get { return mLeft as VCompuInverseValue; }
            set { mLeft = value; }
        }

        public new VCompuInverseValue Right
        {
            get { return mRight as VCompuInverseValue; }
            set { mRight = value; }
        }

        public CompuInverseValueDiff(VCompuInverseValue left, VCompuInverseValue right, DiffResult result)
            : base(left, right, result)
        {
        }

        /// <summary>
        /// Omitting the result starts it at DiffResult.Unknown.
        /// </summary>
        public CompuInverseValueDiff(VCompuInverseValue left, VCompuInverseValue right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private CompuInverseValueDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitCompuInverseValue(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Added visits Right; Removed, Unknown and every other result visit Left.
            if (Result == DiffResult.Added)
            {
                visitor.VisitCompuInverseValue(Right);
            }
            else
            {
                visitor.VisitCompuInverseValue(Left);
            }
        }
    }
}
