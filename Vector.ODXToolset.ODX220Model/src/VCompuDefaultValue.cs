/*
 * Holds the default result of a computation as either a number or a text value, plus an optional
 * inverse value. The number and text setters displace each other, while the inverse value is set
 * on its own.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for element COMPU-DEFAULT-VALUE.
    /// </summary>
    public class VCompuDefaultValue : VOdxElement
    {
        /// <summary>
        /// This is a separate child with its own number and text. Its setters do not clear each
        /// other, unlike the ones in this class.
        /// </summary>
        protected VCompuInverseValue mCompuInverseValue;
        protected double mV;
        protected bool mHasV;
        protected VVt mVt;

        public VCompuDefaultValue(VOdxElement iParent)
            : base(iParent)
        {
        }

        public VCompuInverseValue GetCompuInverseValue() { return mCompuInverseValue; }
        public void SetCompuInverseValue(VCompuInverseValue iCompuInverseValue) { mCompuInverseValue = iCompuInverseValue; }

        public double GetV() { return mV; }
        public bool HasV() { return mHasV; }
        public void ResetV() { mHasV = false; mV = 0; }

        public VVt GetVt() { return mVt; }
        public bool HasVt() { return mVt != null; }

        public void SetV(double iV)
        {
            mVt = null;
            mV = iV;
            mHasV = true;
        }

        public void SetVt(VVt iVt) { ResetV(); mVt = iVt; }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitCompuDefaultValue(this); }

        /// <summary>
        /// Only the inverse value and the text child go through CloneChild. This method does not
        /// touch the number or its flag.
        /// </summary>
        internal override void CloneChildren()
        {
            base.CloneChildren();
            mCompuInverseValue = CloneChild(mCompuInverseValue);
            mVt = CloneChild(mVt);
        }
    }
}
