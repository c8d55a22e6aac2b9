/*
 * Holds an inverse computation value that may carry a number, a text value, or both at once.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for element COMPU-INVERSE-VALUE.
    /// </summary>
    public class VCompuInverseValue : VOdxElement
    {
        protected double mV;
        protected bool mHasV;
        protected VVt mVt;

        public VCompuInverseValue(VOdxElement iParent)
            : base(iParent)
        {
        }

        public double GetV() { return mV; }
        /// <summary>
        /// Unlike in COMPU-CONST, setting the number leaves any text value in place, and setting
        /// the text leaves the number in place.
        /// </summary>
        public void SetV(double iV) { mV = iV; mHasV = true; }
        public bool HasV() { return mHasV; }
        /// <summary>
        /// Reset sets the number to 0, so GetV returns 0 when nothing is set. Only HasV separates
        /// that case from a stored 0.
        /// </summary>
        public void ResetV() { mHasV = false; mV = 0; }

        public VVt GetVt() { return mVt; }
        public void SetVt(VVt iVt) { mVt = iVt; }
        public bool HasVt() { return mVt != null; }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitCompuInverseValue(this); }

        internal override void CloneChildren()
        {
            base.CloneChildren();
            mVt = CloneChild(mVt);
        }
    }
}
