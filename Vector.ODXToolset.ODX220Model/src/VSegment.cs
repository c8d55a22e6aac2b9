/*
 * Holds a segment's optional compressed and uncompressed sizes and its encrypt/compress method,
 * and dispatches itself to a visitor. Each size pairs a uint with a presence flag. The setter
 * raises the flag, and the reset clears it and zeroes the value, so the getter alone can't tell an
 * unset size from a stored 0.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for element SEGMENT.
    /// </summary>
    public class VSegment : VQualified
    {
        protected uint mCompressedSize;
        protected bool mHasCompressedSize;
        protected VEncryptCompressMethod mEncryptCompressMethod;
        protected uint mUncompressedSize;
        protected bool mHasUncompressedSize;

        public VSegment(VOdxElement iParent)
            : base(iParent)
        {
        }

        public uint GetCompressedSize() { return mCompressedSize; }
        public void SetCompressedSize(uint iCompressedSize) { mCompressedSize = iCompressedSize; mHasCompressedSize = true; }
        public bool HasCompressedSize() { return mHasCompressedSize; }
        /// <summary>
        /// Because the reset also zeroes the value, GetCompressedSize returns 0 afterwards; check
        /// HasCompressedSize before relying on the number.
        /// </summary>
        public void ResetCompressedSize() { mHasCompressedSize = false; mCompressedSize = 0; }

        public VEncryptCompressMethod GetEncryptCompressMethod() { return mEncryptCompressMethod; }
        public void SetEncryptCompressMethod(VEncryptCompressMethod iEncryptCompressMethod) { mEncryptCompressMethod = iEncryptCompressMethod; }

        public uint GetUncompressedSize() { return mUncompressedSize; }
        public void SetUncompressedSize(uint iUncompressedSize) { mUncompressedSize = iUncompressedSize; mHasUncompressedSize = true; }
        public bool HasUncompressedSize() { return mHasUncompressedSize; }
        public void ResetUncompressedSize() { mHasUncompressedSize = false; mUncompressedSize = 0; }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitSegment(this); }

        internal override void CloneChildren()
        {
            base.CloneChildren();
            // Only the method object goes through CloneChild; the two sizes and their flags are
            // not touched here.
            mEncryptCompressMethod = CloneChild(mEncryptCompressMethod);
        }
    }
}
