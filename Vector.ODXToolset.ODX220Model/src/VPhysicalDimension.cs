/*
 * Stores seven exponents of a physical dimension, each optional. Every exponent has Get, Set, Has
 * and Reset members that work alike. All fields are value types, so the memberwise copy in CloneTo
 * is complete and no CloneChildren override is needed.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for element PHYSICAL-DIMENSION.
    /// </summary>
    public class VPhysicalDimension : VQualified
    {
        /// <summary>
        /// The fields are signed ints, so negative exponents are allowed.
        /// </summary>
        protected int mCurrentExp;
        /// <summary>
        /// 0 is a real exponent, so each value gets its own presence flag rather than a sentinel
        /// value.
        /// </summary>
        protected bool mHasCurrentExp;
        protected int mLengthExp;
        protected bool mHasLengthExp;
        protected int mLuminousIntensityExp;
        protected bool mHasLuminousIntensityExp;
        protected int mMassExp;
        protected bool mHasMassExp;
        protected int mMolarAmountExp;
        protected bool mHasMolarAmountExp;
        protected int mTemperatureExp;
        protected bool mHasTemperatureExp;
        protected int mTimeExp;
        protected bool mHasTimeExp;

        public VPhysicalDimension(VOdxElement iParent)
            : base(iParent)
        {
        }

        /// <summary>
        /// Get returns 0 for an unset exponent; callers must check Has to tell that apart from a
        /// set 0.
        /// </summary>
        public int GetCurrentExp() { return mCurrentExp; }
        public void SetCurrentExp(int iCurrentExp) { mCurrentExp = iCurrentExp; mHasCurrentExp = true; }
        public bool HasCurrentExp() { return mHasCurrentExp; }
        /// <summary>
        /// Reset restores the constructor state of the pair: flag false, value 0.
        /// </summary>
        public void ResetCurrentExp() { mHasCurrentExp = false; mCurrentExp = 0; }

        public int GetLengthExp() { return mLengthExp; }
        /// <summary>
        /// Example: SetLengthExp(1) then SetTimeExp(-2) leaves HasLengthExp and HasTimeExp true,
        /// while HasMassExp stays false and GetMassExp returns 0.
        /// </summary>
        public void SetLengthExp(int iLengthExp) { mLengthExp = iLengthExp; mHasLengthExp = true; }
        public bool HasLengthExp() { return mHasLengthExp; }
        public void ResetLengthExp() { mHasLengthExp = false; mLengthExp = 0; }

        public int GetLuminousIntensityExp() { return mLuminousIntensityExp; }
        public void SetLuminousIntensityExp(int iLuminousIntensityExp) { mLuminousIntensityExp = iLuminousIntensityExp; mHasLuminousIntensityExp = true; }
        public bool HasLuminousIntensityExp() { return mHasLuminousIntensityExp; }
        public void ResetLuminousIntensityExp() { mHasLuminousIntensityExp = false; mLuminousIntensityExp = 0; }

        public int GetMassExp() { return mMassExp; }
        public void SetMassExp(int iMassExp) { mMassExp = iMassExp; mHasMassExp = true; }
        public bool HasMassExp() { return mHasMassExp; }
        public void ResetMassExp() { mHasMassExp = false; mMassExp = 0; }

        public int GetMolarAmountExp() { return mMolarAmountExp; }
        public void SetMolarAmountExp(int iMolarAmountExp) { mMolarAmountExp = iMolarAmountExp; mHasMolarAmountExp = true; }
        public bool HasMolarAmountExp() { return mHasMolarAmountExp; }
        public void ResetMolarAmountExp() { mHasMolarAmountExp = false; mMolarAmountExp = 0; }

        public int GetTemperatureExp() { return mTemperatureExp; }
        public void SetTemperatureExp(int iTemperatureExp) { mTemperatureExp = iTemperatureExp; mHasTemperatureExp = true; }
        public bool HasTemperatureExp() { return mHasTemperatureExp; }
        public void ResetTemperatureExp() { mHasTemperatureExp = false; mTemperatureExp = 0; }

        public int GetTimeExp() { return mTimeExp; }
        public void SetTimeExp(int iTimeExp) { mTimeExp = iTimeExp; mHasTimeExp = true; }
        public bool HasTimeExp() { return mHasTimeExp; }
        public void ResetTimeExp() { mHasTimeExp = false; mTimeExp = 0; }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitPhysicalDimension(this); }
    }
}
