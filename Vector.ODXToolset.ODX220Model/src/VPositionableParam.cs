/*
 * Adds optional bit and byte positions to a parameter. Each position is kept as a value plus a
 * flag that says whether it was set. Set stores the value and raises the flag, while Reset clears
 * the flag and sets the value back to 0.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for abstract element POSITIONABLE-PARAM.
    /// </summary>
    public abstract class VPositionableParam : VParam
    {
        protected uint mBitPosition;
        protected bool mHasBitPosition;
        protected uint mBytePosition;
        protected bool mHasBytePosition;

        public VPositionableParam(VOdxElement iParent)
            : base(iParent)
        {
        }

        /// <summary>
        /// Returns 0 both when the position is unset and after SetBitPosition(0), so check
        /// HasBitPosition first. The byte position works the same way.
        /// </summary>
        public uint GetBitPosition() { return mBitPosition; }
        public void SetBitPosition(uint iBitPosition) { mBitPosition = iBitPosition; mHasBitPosition = true; }
        public bool HasBitPosition() { return mHasBitPosition; }
        public void ResetBitPosition() { mHasBitPosition = false; mBitPosition = 0; }

        public uint GetBytePosition() { return mBytePosition; }
        public void SetBytePosition(uint iBytePosition) { mBytePosition = iBytePosition; mHasBytePosition = true; }
        public bool HasBytePosition() { return mHasBytePosition; }
        public void ResetBytePosition() { mHasBytePosition = false; mBytePosition = 0; }
    }
}
