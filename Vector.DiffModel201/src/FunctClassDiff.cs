/*
 * Holds two compared funct classes with their DiffResult, giving typed access to each side and
 * dispatching to the diff-model or element visitor.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for funct class
    /// </summary>
    public class FunctClassDiff : QualifiedDiff, IDiffElement
    {
        /// <summary>
        /// Cast with as, so a null or non-VFunctClass mLeft reads as null; Right works the same on
        /// mRight.
        /// </summary>
        public new VFunctClass Left
        {
            get { return mLeft as VFunctClass; }
            set { mLeft = value; }
        }

        public new VFunctClass Right
        {
            get { return mRight as VFunctClass; }
            set { mRight = value; }
        }

        public FunctClassDiff(VFunctClass left, VFunctClass right, DiffResult result)
            : base(left, right, result)
        {
        }

        public FunctClassDiff(VFunctClass left, VFunctClass right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        /// <summary>
        /// Null on both sides, result Unknown.
        /// </summary>
        private FunctClassDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitFunctClass(this);
        }

        /// <summary>
        /// Visits Right only when Result is Added; Unknown and any other result visit Left.
        /// </summary>
        public override void Accept(VOdxElementVisitor visitor)
        {
            if (Result == DiffResult.Added)
            {
                visitor.VisitFunctClass(Right);
            }
            else
            {
                visitor.VisitFunctClass(Left);
            }
        }
    }
}
