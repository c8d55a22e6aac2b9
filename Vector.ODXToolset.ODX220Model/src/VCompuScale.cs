/*
 * Models one scale entry of a computation. An entry has optional lower and upper limits, a short
 * label, a description, an inverse value, and one result object, which may be a constant or a set
 * of rational coefficients. After the base step, each of the six children is passed through
 * CloneChild in field order.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for element COMPU-SCALE.
    /// </summary>
    public class VCompuScale : VCompuScaleIdent
    {
        /// <summary>
        /// Both VCompuConst and VCompuRationalCoeffs implement this interface, so either one may be
        /// stored here. There is no Has method, so test the getter's result for null.
        /// </summary>
        protected ICompuConstCompuRationalCoeffsChoice mCompuConstCompuRationalCoeffsChoice;
        protected VCompuInverseValue mCompuInverseValue;
        protected VDescription mDesc;
        /// <summary>
        /// Neither limit has a Has method, so an absent bound shows as a null return from its
        /// getter.
        /// </summary>
        protected VLimit mLowerLimit;
        protected VText mShortLabel;
        protected VLimit mUpperLimit;

        public VCompuScale(VOdxElement iParent)
            : base(iParent)
        {
        }

        public ICompuConstCompuRationalCoeffsChoice GetCompuConstCompuRationalCoeffsChoice() { return mCompuConstCompuRationalCoeffsChoice; }
        public void SetCompuConstCompuRationalCoeffsChoice(ICompuConstCompuRationalCoeffsChoice iCompuConstCompuRationalCoeffsChoice) { mCompuConstCompuRationalCoeffsChoice = iCompuConstCompuRationalCoeffsChoice; }

        public VCompuInverseValue GetCompuInverseValue() { return mCompuInverseValue; }
        public void SetCompuInverseValue(VCompuInverseValue iCompuInverseValue) { mCompuInverseValue = iCompuInverseValue; }

        public VDescription GetDesc() { return mDesc; }
        public void SetDesc(VDescription iDesc) { mDesc = iDesc; }

        public VLimit GetLowerLimit() { return mLowerLimit; }
        public void SetLowerLimit(VLimit iLowerLimit) { mLowerLimit = iLowerLimit; }

        public VText GetShortLabel() { return mShortLabel; }
        public void SetShortLabel(VText iShortLabel) { mShortLabel = iShortLabel; }
        /// <summary>
        /// The short label is the only child in this class with a Has check.
        /// </summary>
        public bool HasShortLabel() { return mShortLabel != null; }

        public VLimit GetUpperLimit() { return mUpperLimit; }
        public void SetUpperLimit(VLimit iUpperLimit) { mUpperLimit = iUpperLimit; }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitCompuScale(this); }

        internal override void CloneChildren()
        {
            base.CloneChildren();
            mCompuConstCompuRationalCoeffsChoice = CloneChild(mCompuConstCompuRationalCoeffsChoice);
            mCompuInverseValue = CloneChild(mCompuInverseValue);
            mDesc = CloneChild(mDesc);
            mLowerLimit = CloneChild(mLowerLimit);
            mShortLabel = CloneChild(mShortLabel);
            mUpperLimit = CloneChild(mUpperLimit);
        }
    }
}
