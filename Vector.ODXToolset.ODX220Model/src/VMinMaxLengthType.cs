/*
 * Coded type with a minimum length, an optional maximum length and a termination mode. The maximum
 * has a separate presence flag instead of a null value. SetMaxLength stores the value and raises
 * the flag, and ResetMaxLength clears both. So after SetMaxLength(0) the maximum still counts as
 * present.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for element MIN-MAX-LENGTH-TYPE.
    /// </summary>
    public class VMinMaxLengthType : VDiagCodedType
    {
        /// <summary>
        /// How a MIN-MAX-LENGTH-TYPE value is terminated.
        /// </summary>
        public enum VTermination
        {
            TE_EndOfPdu,
            TE_Zero,
            TE_HexFf,
            /// <summary>
            /// This value sits after the three real modes, and the constructor uses it as the
            /// starting value until SetTermination is called.
            /// </summary>
            endTermination
        }

        protected uint mMaxLength;
        protected bool mHasMaxLength;
        protected uint mMinLength;
        protected VTermination mTermination;

        public VMinMaxLengthType(VOdxElement iParent)
            : base(iParent)
        {
            mTermination = VTermination.endTermination;
        }

        public uint GetMaxLength() { return mMaxLength; }
        public void SetMaxLength(uint iMaxLength) { mMaxLength = iMaxLength; mHasMaxLength = true; }
        public bool HasMaxLength() { return mHasMaxLength; }
        /// <summary>
        /// This also zeroes the value, so GetMaxLength returns 0 both before any set and after a
        /// reset; only HasMaxLength tells the two cases apart.
        /// </summary>
        public void ResetMaxLength() { mHasMaxLength = false; mMaxLength = 0; }

        public uint GetMinLength() { return mMinLength; }
        public void SetMinLength(uint iMinLength) { mMinLength = iMinLength; }

        public VTermination GetTermination() { return mTermination; }
        public void SetTermination(VTermination iTermination) { mTermination = iTermination; }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitMinMaxLengthType(this); }
    }
}
