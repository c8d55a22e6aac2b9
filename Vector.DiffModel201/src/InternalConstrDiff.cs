/*
 * Holds the left and right internal constr together with a DiffResult, exposes them as
 * VInternalConstr, and dispatches itself or one side to the matching visitor.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for internal constr
    /// </summary>
    public class InternalConstrDiff : OdxElementDiff, IDiffElement
    {
        /// <summary>
        /// Yields null when mLeft holds another type.
        /// </summary>
        public new VInternalConstr Left
        {
            get { return mLeft as VInternalConstr; }
            set { mLeft = value; }
        }

        public new VInternalConstr Right
        {
            get { return mRight as VInternalConstr; }
            set { mRight = value; }
        }

        public InternalConstrDiff(VInternalConstr left, VInternalConstr right, DiffResult result)
            : base(left, right, result)
        {
        }

        public InternalConstrDiff(VInternalConstr left, VInternalConstr right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        /// <summary>
        /// Private, and sets both sides to null with an Unknown result.
        /// </summary>
        private InternalConstrDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitInternalConstr(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Only Added hands over Right, and every other result hands over Left.
            if (Result == DiffResult.Added)
            {
                visitor.VisitInternalConstr(Right);
            }
            else
            {
                visitor.VisitInternalConstr(Left);
            }
        }
    }
}
