/*
 * Abstract base for configuration items. It places a value at a byte position and an optional bit
 * position, links it to a data object property, and carries a semantic string and special data
 * groups. Subclasses supply the visitor call, and cloning passes the link and the group list
 * through CloneChild.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for abstract element CONFIG-ITEM.
    /// </summary>
    public abstract class VConfigItem : VQualified
    {
        protected uint mBitPosition;
        protected bool mHasBitPosition;
        protected uint mBytePosition;
        protected VDataObjectPropLink mDataObjectPropLink;
        protected string mSemantic;
        protected VSdgCollection mSdgCollection;

        public VConfigItem(VOdxElement iParent)
            : base(iParent)
        {
            mSdgCollection = new VSdgCollection(this);
        }

        public uint GetBitPosition() { return mBitPosition; }
        /// <summary>
        /// Setting the bit position also raises its flag. ResetBitPosition clears the flag and sets
        /// the value to 0, so check HasBitPosition before trusting GetBitPosition.
        /// </summary>
        public void SetBitPosition(uint iBitPosition) { mBitPosition = iBitPosition; mHasBitPosition = true; }
        public bool HasBitPosition() { return mHasBitPosition; }
        public void ResetBitPosition() { mHasBitPosition = false; mBitPosition = 0; }

        public uint GetBytePosition() { return mBytePosition; }
        /// <summary>
        /// The byte position has no flag, so it reads 0 until it is set, and that cannot be told
        /// apart from an explicit 0.
        /// </summary>
        public void SetBytePosition(uint iBytePosition) { mBytePosition = iBytePosition; }

        public VDataObjectPropLink GetDataObjectPropLink() { return mDataObjectPropLink; }
        public void SetDataObjectPropLink(VDataObjectPropLink iDataObjectPropLink) { mDataObjectPropLink = iDataObjectPropLink; }

        public string GetSemantic() { return mSemantic; }
        public void SetSemantic(string iSemantic) { mSemantic = iSemantic; }

        public VSdgCollection SdgCollection() { return mSdgCollection; }

        internal override void CloneChildren()
        {
            base.CloneChildren();
            mDataObjectPropLink = CloneChild(mDataObjectPropLink);
            mSdgCollection = CloneChild(mSdgCollection);
        }
    }
}
