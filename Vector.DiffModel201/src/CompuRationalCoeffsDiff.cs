/*
 * Pairs a left and a right VCompuRationalCoeffs with a DiffResult and exposes both sides typed. It
 * hands either this diff or the underlying element to the two visitor kinds, and it answers the
 * compu-const versus rational-coeffs choice as the rational-coeffs branch.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for compu rational coeffs
    /// </summary>
    public class CompuRationalCoeffsDiff : OdxElementDiff, ICompuConstCompuRationalCoeffsChoiceDiff, IDiffElement
    {
        /// <summary>
        /// Reads the shared mLeft field through an as-cast, so it yields null when mLeft is unset
        /// or holds another type; the setter stores the value unchecked.
        /// </summary>
        public new VCompuRationalCoeffs Left
        {
            get { return mLeft as VCompuRationalCoeffs; }
            set { mLeft = value; }
        }

        public new VCompuRationalCoeffs Right
        {
            get { return mRight as VCompuRationalCoeffs; }
            set { mRight = value; }
        }

        public CompuRationalCoeffsDiff(VCompuRationalCoeffs left, VCompuRationalCoeffs right, DiffResult result)
            : base(left, right, result)
        {
        }

        /// <summary>
        /// Leaves the comparison outcome open by defaulting the result to DiffResult.Unknown.
        /// </summary>
        public CompuRationalCoeffsDiff(VCompuRationalCoeffs left, VCompuRationalCoeffs right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private CompuRationalCoeffsDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitCompuRationalCoeffs(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // An added element exists only on the right side, so the element visitor gets Right;
            // every other result, Unknown included, gets Left.
            if (Result == DiffResult.Added)
            {
                visitor.VisitCompuRationalCoeffs(Right);
            }
            else
            {
                visitor.VisitCompuRationalCoeffs(Left);
            }
        }

        /// <summary>
        /// Callers test the Is methods before the matching GetAs call; this type is always the
        /// rational-coeffs branch, so IsCompuConst is false and GetAsCompuConst returns null.
        /// </summary>
        public bool IsCompuConst()
        {
            return false;
        }

        public CompuConstDiff GetAsCompuConst()
        {
            return null;
        }

        public bool IsCompuRationalCoeffs()
        {
            return true;
        }

        public CompuRationalCoeffsDiff GetAsCompuRationalCoeffs()
        {
            return this;
        }
    }
}
