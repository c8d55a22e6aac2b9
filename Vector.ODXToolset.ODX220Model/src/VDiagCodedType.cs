/*
 * Abstract base for coded types that holds the base data type, its encoding and the byte order;
 * subclasses supply Accept and any further content. Both enums end in NONE, so "not set" is a
 * value of its own rather than being confused with the first member.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for abstract element DIAG-CODED-TYPE.
    /// </summary>
    public abstract class VDiagCodedType : VOdxElement
    {
        /// <summary>
        /// Base data type of a coded value; NONE means none is set.
        /// </summary>
        public enum VDataType
        {
            DT_AInt32,
            DT_AUint32,
            DT_AFloat32,
            DT_AFloat64,
            DT_AAsciistring,
            DT_AUtf8string,
            DT_AUnicode2string,
            DT_ABytefield,
            /// <summary>
            /// NONE is last, so its numeric value is 8 and the other members keep 0 to 7. Adding
            /// members before it changes that value.
            /// </summary>
            NONE
        }

        /// <summary>
        /// Encoding of a coded value; NONE means none is set.
        /// </summary>
        public enum VEncoding
        {
            EN_BcdP,
            EN_BcdUp,
            EN_1c,
            EN_2c,
            EN_Sm,
            EN_Utf8,
            EN_Ucs2,
            EN_Iso88591,
            EN_Iso88592,
            EN_Windows1252,
            /// <summary>
            /// NONE has the value 10 here, after the ten encodings.
            /// </summary>
            NONE
        }

        protected VDataType mBaseDataType;
        protected VEncoding mBaseTypeEncoding;
        protected bool mIsHighlowByteOrder;

        public VDiagCodedType(VOdxElement iParent)
            : base(iParent)
        {
            // The constructor sets NONE explicitly, because the field default would otherwise be
            // the first member (DT_AInt32, and EN_BcdP for the encoding).
            mBaseDataType = VDataType.NONE;
            mBaseTypeEncoding = VEncoding.NONE;
            // Byte order defaults to high-low (true); pass false to the setter overload for
            // low-high.
            mIsHighlowByteOrder = true;
        }

        public VDataType GetBaseDataType() { return mBaseDataType; }
        public void SetBaseDataType(VDataType iBaseDataType) { mBaseDataType = iBaseDataType; }

        public VEncoding GetBaseTypeEncoding() { return mBaseTypeEncoding; }
        public void SetBaseTypeEncoding(VEncoding iBaseTypeEncoding) { mBaseTypeEncoding = iBaseTypeEncoding; }
        /// <summary>
        /// Only the encoding has a reset. The data type can be set back to NONE only through
        /// SetBaseDataType.
        /// </summary>
        public void ResetBaseTypeEncoding() { mBaseTypeEncoding = VEncoding.NONE; }

        public bool IsHighlowByteOrder() { return mIsHighlowByteOrder; }
        public void IsHighlowByteOrder(bool iHighlowByteOrder) { mIsHighlowByteOrder = iHighlowByteOrder; }
    }
}
