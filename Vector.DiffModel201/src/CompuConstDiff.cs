/*
 * Diffs two VCompuConst elements and dispatches visitors by result. It also fills the compu-const
 * branch of the compu-const versus compu-rational-coeffs choice interface, so callers can test a
 * branch with an Is method and then take the typed diff with the matching GetAs method.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for compu const
    /// </summary>
    public class CompuConstDiff : OdxElementDiff, ICompuConstCompuRationalCoeffsChoiceDiff, IDiffElement
    {
        /// <summary>
        /// Reads the inherited mLeft via an as cast; another type reads as null.
        /// </summary>
        public new VCompuConst Left
        {
            get { return mLeft as VCompuConst; }
            set { mLeft = value; }
        }

        public new VCompuConst Right
        {
            get { return mRight as VCompuConst; }
            set { mRight = value; }
        }

        public CompuConstDiff(VCompuConst left, VCompuConst right, DiffResult result)
            : base(left, right, result)
        {
        }

        public CompuConstDiff(VCompuConst left, VCompuConst right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private CompuConstDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitCompuConst(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Added visits Right; all other results visit Left.
            if (Result == DiffResult.Added)
            {
                visitor.VisitCompuConst(Right);
            }
            else
            {
                visitor.VisitCompuConst(Left);
            }
        }

        /// <summary>
        /// This diff is always the compu-const branch, so this returns true, and GetAsCompuConst
        /// returns this instance.
        /// </summary>
        public bool IsCompuConst()
        {
            return true;
        }

        public CompuConstDiff GetAsCompuConst()
        {
            return this;
        }

        /// <summary>
        /// The compu-rational-coeffs branch never applies here; its GetAs method returns null, so
        /// callers should check this first.
        /// </summary>
        public bool IsCompuRationalCoeffs()
        {
            return false;
        }

        public CompuRationalCoeffsDiff GetAsCompuRationalCoeffs()
        {
            return null;
        }
    }
}
