/*
 * Base for physical segments that adds an optional block size to a qualified element.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for abstract element PHYS-SEGMENT.
    /// </summary>
    public abstract class VPhysSegment : VQualified
    {
        protected uint mBlockSize;
        /// <summary>
        /// 0 is a valid block size, so presence lives in this flag; SetBlockSize raises it, and
        /// ResetBlockSize clears it and zeroes the value.
        /// </summary>
        protected bool mHasBlockSize;

        public VPhysSegment(VOdxElement iParent)
            : base(iParent)
        {
        }

        public uint GetBlockSize() { return mBlockSize; }
        public void SetBlockSize(uint iBlockSize) { mBlockSize = iBlockSize; mHasBlockSize = true; }
        public bool HasBlockSize() { return mHasBlockSize; }
        public void ResetBlockSize() { mHasBlockSize = false; mBlockSize = 0; }
    }
}
