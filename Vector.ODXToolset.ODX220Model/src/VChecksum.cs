/*
 * Describes a CHECKSUM: an algorithm name string, an optional CHECKSUM-RESULT child, and two
 * optional unsigned sizes, compressed and uncompressed. Each size keeps a companion flag, so an
 * explicit zero can be told apart from an unset value. Cloning passes only the result child
 * through CloneChild.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for element CHECKSUM.
    /// </summary>
    public class VChecksum : VQualified
    {
        protected string mChecksumAlg;
        protected VChecksumResult mChecksumResult;
        /// <summary>
        /// Flag pattern: SetCompressedSize(0) gives HasCompressedSize true and GetCompressedSize 0,
        /// while ResetCompressedSize clears the flag and zeroes the value. Get returns 0 in both
        /// cases, so only Has tells them apart.
        /// </summary>
        protected uint mCompressedSize;
        protected bool mHasCompressedSize;
        /// <summary>
        /// The same set, has and reset rules apply as for the compressed size.
        /// </summary>
        protected uint mUncompressedSize;
        protected bool mHasUncompressedSize;

        public VChecksum(VOdxElement iParent)
            : base(iParent)
        {
        }

        public string GetChecksumAlg() { return mChecksumAlg; }
        public void SetChecksumAlg(string iChecksumAlg) { mChecksumAlg = iChecksumAlg; }

        public VChecksumResult GetChecksumResult() { return mChecksumResult; }
        public void SetChecksumResult(VChecksumResult iChecksumResult) { mChecksumResult = iChecksumResult; }

        public uint GetCompressedSize() { return mCompressedSize; }
        public void SetCompressedSize(uint iCompressedSize) { mCompressedSize = iCompressedSize; mHasCompressedSize = true; }
        public bool HasCompressedSize() { return mHasCompressedSize; }
        public void ResetCompressedSize() { mHasCompressedSize = false; mCompressedSize = 0; }

        public uint GetUncompressedSize() { return mUncompressedSize; }
        public void SetUncompressedSize(uint iUncompressedSize) { mUncompressedSize = iUncompressedSize; mHasUncompressedSize = true; }
        public bool HasUncompressedSize() { return mHasUncompressedSize; }
        public void ResetUncompressedSize() { mHasUncompressedSize = false; mUncompressedSize = 0; }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitChecksum(this); }

        internal override void CloneChildren()
        {
            base.CloneChildren();
            mChecksumResult = CloneChild(mChecksumResult);
        }
    }
}
