/*
 * Abstract base for flash data. It holds two optional lengths, a data format and an
 * encrypt/compress method, and each length has a flag that records whether it has been set.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Common base for flash data definitions.
    /// </summary>
    public abstract class VFlashdata : VQualified
    {
        protected uint mAddressLength;
        /// <summary>
        /// The flag tells a zero that was set apart from a length never set. SetAddressLength(0)
        /// makes HasAddressLength true, while ResetAddressLength makes it false, yet
        /// GetAddressLength returns 0 in both cases.
        /// </summary>
        protected bool mHasAddressLength;
        protected VDataformat mDataformat;
        protected VEncryptCompressMethod mEncryptCompressMethod;
        protected uint mSizeLength;
        protected bool mHasSizeLength;

        public VFlashdata(VOdxElement iParent)
            : base(iParent)
        {
        }

        public uint GetAddressLength() { return mAddressLength; }
        /// <summary>
        /// Setting any value, zero included, also marks the length as present.
        /// </summary>
        public void SetAddressLength(uint iAddressLength) { mAddressLength = iAddressLength; mHasAddressLength = true; }
        public bool HasAddressLength() { return mHasAddressLength; }
        /// <summary>
        /// Clears the flag and zeroes the value, the same state a new object starts in.
        /// </summary>
        public void ResetAddressLength() { mHasAddressLength = false; mAddressLength = 0; }

        public VDataformat GetDataformat() { return mDataformat; }
        public void SetDataformat(VDataformat iDataformat) { mDataformat = iDataformat; }

        public VEncryptCompressMethod GetEncryptCompressMethod() { return mEncryptCompressMethod; }
        public void SetEncryptCompressMethod(VEncryptCompressMethod iEncryptCompressMethod) { mEncryptCompressMethod = iEncryptCompressMethod; }

        public uint GetSizeLength() { return mSizeLength; }
        /// <summary>
        /// Works the same way as SetAddressLength: the flag turns true on every call.
        /// </summary>
        public void SetSizeLength(uint iSizeLength) { mSizeLength = iSizeLength; mHasSizeLength = true; }
        public bool HasSizeLength() { return mHasSizeLength; }
        public void ResetSizeLength() { mHasSizeLength = false; mSizeLength = 0; }

        /// <summary>
        /// Only the two object fields go through CloneChild. The lengths and their flags are value
        /// fields and are not touched here.
        /// </summary>
        internal override void CloneChildren()
        {
            base.CloneChildren();
            mDataformat = CloneChild(mDataformat);
            mEncryptCompressMethod = CloneChild(mEncryptCompressMethod);
        }
    }
}
