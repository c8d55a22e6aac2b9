/*
 * Adds an optional unsigned byte size to the complex DOP base for BASIC-STRUCTURE subclasses.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for abstract element BASIC-STRUCTURE.
    /// </summary>
    public abstract class VBasicStructure : VComplexDop
    {
        protected uint mByteSize;
        protected bool mHasByteSize;

        public VBasicStructure(VOdxElement iParent)
            : base(iParent)
        {
        }

        public uint GetByteSize() { return mByteSize; }
        /// <summary>
        /// A separate flag marks presence because zero is a valid size: SetByteSize(0) leaves
        /// GetByteSize at 0 but makes HasByteSize true, and ResetByteSize sets both back.
        /// </summary>
        public void SetByteSize(uint iByteSize) { mByteSize = iByteSize; mHasByteSize = true; }
        public bool HasByteSize() { return mHasByteSize; }
        public void ResetByteSize() { mHasByteSize = false; mByteSize = 0; }
    }
}
