/*
 * Holds one constant result of a computation, stored either as a number or as a text value. Each
 * setter clears the other, so at most one of the two is held.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for element COMPU-CONST.
    /// </summary>
    public class VCompuConst : VOdxElement, ICompuConstCompuRationalCoeffsChoice
    {
        protected double mV;
        protected bool mHasV;
        protected VVt mVt;

        public VCompuConst(VOdxElement iParent)
            : base(iParent)
        {
        }

        public double GetV() { return mV; }
        public bool HasV() { return mHasV; }
        /// <summary>
        /// Clearing sets the number to 0, so HasV, not GetV, tells a stored 0 from an absent
        /// number.
        /// </summary>
        public void ResetV() { mHasV = false; mV = 0; }

        public VVt GetVt() { return mVt; }
        public bool HasVt() { return mVt != null; }

        public void SetV(double iV)
        {
            mVt = null;
            mV = iV;
            mHasV = true;
        }

        /// <summary>
        /// Worked case: SetV(2.5) followed by SetVt(t) leaves HasV false, GetV 0 and HasVt true. A
        /// later SetV drops the text again.
        /// </summary>
        public void SetVt(VVt iVt) { ResetV(); mVt = iVt; }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitCompuConst(this); }

        internal override void CloneChildren()
        {
            base.CloneChildren();
            mVt = CloneChild(mVt);
        }
    }
}
