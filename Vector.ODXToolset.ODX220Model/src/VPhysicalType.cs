/*
 * Describes the type of a physical value: its base data type, its display radix and an optional
 * precision.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for element PHYSICAL-TYPE.
    /// </summary>
    public class VPhysicalType : VOdxElement
    {
        /// <summary>
        /// Base data type of a physical value; UNDEFINED means none is set.
        /// </summary>
        public enum VPhysicalDataType
        {
            PD_AInt32,
            PD_AUint32,
            PD_AFloat32,
            PD_AFloat64,
            PD_AUnicode2string,
            PD_ABytefield,
            UNDEFINED
        }

        /// <summary>
        /// Display radix of a physical value; NO means none is set.
        /// </summary>
        public enum VRadix
        {
            RA_Hex,
            RA_Dec,
            RA_Bin,
            RA_Oct,
            NO
        }

        protected VPhysicalDataType mBaseDataType;
        protected VRadix mDisplayRadix;
        protected uint mPrecision;
        /// <summary>
        /// Precision needs this flag since 0 is a valid uint; SetPrecision raises it, and
        /// ResetPrecision clears it and zeroes the value.
        /// </summary>
        protected bool mHasPrecision;

        public VPhysicalType(VOdxElement iParent)
            : base(iParent)
        {
            // Set explicitly because a fresh enum field holds its first member, which would read
            // as PD_AInt32 and RA_Hex instead of unset.
            mBaseDataType = VPhysicalDataType.UNDEFINED;
            mDisplayRadix = VRadix.NO;
        }

        /// <summary>
        /// Base type and radix have no Has pair; compare with UNDEFINED or NO to find an unset
        /// value.
        /// </summary>
        public VPhysicalDataType GetBaseDataType() { return mBaseDataType; }
        public void SetBaseDataType(VPhysicalDataType iBaseDataType) { mBaseDataType = iBaseDataType; }

        public VRadix GetDisplayRadix() { return mDisplayRadix; }
        public void SetDisplayRadix(VRadix iDisplayRadix) { mDisplayRadix = iDisplayRadix; }

        public uint GetPrecision() { return mPrecision; }
        public void SetPrecision(uint iPrecision) { mPrecision = iPrecision; mHasPrecision = true; }
        public bool HasPrecision() { return mHasPrecision; }
        public void ResetPrecision() { mHasPrecision = false; mPrecision = 0; }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitPhysicalType(this); }
    }
}
