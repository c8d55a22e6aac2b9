/*
 * Keeps the left and right VValidityFor of a comparison with its DiffResult on the OdxElementDiff
 * base. It hands itself to a diff-model visitor, or one side's VValidityFor to an element visitor.
 */
using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
    /// <summary>
    /// Differences between two VALIDITY-FOR entries of a security.
    /// </summary>
    public class ValidityForDiff : OdxElementDiff, IDiffElement
    {
        public new VValidityFor Left
        {
            // Returns null when mLeft is null or holds something other than a VValidityFor.
            get { return mLeft as VValidityFor; }
            set { mLeft = value; }
        }

        public new VValidityFor Right
        {
            get { return mRight as VValidityFor; }
            set { mRight = value; }
        }

        public ValidityForDiff(VValidityFor left, VValidityFor right, DiffResult result)
            : base(left, right, result)
        { }

        public ValidityForDiff(VValidityFor left, VValidityFor right)
            : this(left, right, DiffResult.Unknown)
        { }

        private ValidityForDiff()
            : this(null, null, DiffResult.Unknown)
        { }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitValidityFor(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Only an Added result goes to Right; the rest go to Left.
            if (Result == DiffResult.Added)
            {
                visitor.VisitValidityFor(Right);
            }
            else
            {
                visitor.VisitValidityFor(Left);
            }
        }
    }
}
