/*
 * Holds a left and a right VCompuMethod with their DiffResult. It passes this diff to the diff
 * visitor, and passes Right (for Added) or Left (for anything else) to the element visitor.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for compu method
    /// </summary>
    public class CompuMethodDiff : OdxElementDiff, IDiffElement
    {
        /// <summary>
        /// An as cast over the inherited mLeft, so a value of another type reads as null.
        /// </summary>
        public new VCompuMethod Left
        {
            get { return mLeft as VCompuMethod; }
            set { mLeft = value; }
        }

        public new VCompuMethod Right
        {
            get { return mRight as VCompuMethod; }
            set { mRight = value; }
        }

        public CompuMethodDiff(VCompuMethod left, VCompuMethod right, DiffResult result)
            : base(left, right, result)
        {
        }

        public CompuMethodDiff(VCompuMethod left, VCompuMethod right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        /// <summary>
        /// Reachable only inside the class; the diff has null sides and an Unknown result.
        /// </summary>
        private CompuMethodDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitCompuMethod(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Only an Added result selects Right; all others select Left.
            if (Result == DiffResult.Added)
            {
                visitor.VisitCompuMethod(Right);
            }
            else
            {
                visitor.VisitCompuMethod(Left);
            }
        }
    }
}
