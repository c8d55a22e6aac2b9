/*
 * Holds the left and right VCompuScale of one compared compu scale together with a DiffResult, and
 * routes each visitor kind to its VisitCompuScale overload.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for compu scale
    /// </summary>
    public class CompuScaleDiff : OdxElementDiff, IDiffElement
    {
        /// <summary>
        /// The as-cast over mLeft yields null when it is unset or holds an object of another type.
        /// </summary>
        public new VCompuScale Left
        {
            get { return mLeft as VCompuScale; }
            set { mLeft = value; }
        }

        public new VCompuScale Right
        {
            get { return mRight as VCompuScale; }
            set { mRight = value; }
        }

        public CompuScaleDiff(VCompuScale left, VCompuScale right, DiffResult result)
            : base(left, right, result)
        {
        }

        public CompuScaleDiff(VCompuScale left, VCompuScale right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        /// <summary>
        /// The private parameterless path gives both sides null and an Unknown result.
        /// </summary>
        private CompuScaleDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitCompuScale(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // An added diff visits Right, the only side present; all other results visit Left.
            if (Result == DiffResult.Added)
            {
                visitor.VisitCompuScale(Right);
            }
            else
            {
                visitor.VisitCompuScale(Left);
            }
        }
    }
}
