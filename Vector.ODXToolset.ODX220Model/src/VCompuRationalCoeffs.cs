/*
 * Holds the numerator and denominator coefficient lists of a rational computation. It is one
 * branch of the constant-or-coefficients choice that compu scales use.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for element COMPU-RATIONAL-COEFFS.
    /// </summary>
    public class VCompuRationalCoeffs : VOdxElement, ICompuConstCompuRationalCoeffsChoice
    {
        protected VDoubleCollection mCompuDenominator;
        protected VDoubleCollection mCompuNumerator;

        public VCompuRationalCoeffs(VOdxElement iParent)
            : base(iParent)
        {
            // Both lists are created here with this object as parent, so the accessors never
            // return null on a new instance and callers fill the lists in place.
            mCompuDenominator = new VDoubleCollection(this);
            mCompuNumerator = new VDoubleCollection(this);
        }

        /// <summary>
        /// Returns the stored list itself, so anything added through it changes this object.
        /// </summary>
        public VDoubleCollection CompuDenominator() { return mCompuDenominator; }

        public VDoubleCollection CompuNumerator() { return mCompuNumerator; }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitCompuRationalCoeffs(this); }

        internal override void CloneChildren()
        {
            base.CloneChildren();
            mCompuDenominator = CloneChild(mCompuDenominator);
            mCompuNumerator = CloneChild(mCompuNumerator);
        }
    }
}
