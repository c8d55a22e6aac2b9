/*
 * Groups one configuration record. It holds a configuration identifier, optional items for the
 * config ID and the data ID, a reference to the default data record, and special data groups.
 * Cloning sends every child field, including the group list created in the constructor, through
 * CloneChild.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for element CONFIG-RECORD.
    /// </summary>
    public class VConfigRecord : VQualified
    {
        protected VIdentValue mConfigId;
        protected VConfigIdItem mConfigIdItem;
        protected VDataIdItem mDataIdItem;
        /// <summary>
        /// The default record is reached through a link object, and HasDataRecord on that link
        /// reports whether a record is attached.
        /// </summary>
        protected VDataRecordLink mDefaultDataRecordSnref;
        protected VSdgCollection mSdgCollection;

        public VConfigRecord(VOdxElement iParent)
            : base(iParent)
        {
            mSdgCollection = new VSdgCollection(this);
        }

        public VIdentValue GetConfigId() { return mConfigId; }
        public void SetConfigId(VIdentValue iConfigId) { mConfigId = iConfigId; }

        public VConfigIdItem GetConfigIdItem() { return mConfigIdItem; }
        public void SetConfigIdItem(VConfigIdItem iConfigIdItem) { mConfigIdItem = iConfigIdItem; }
        /// <summary>
        /// Only the two ID items have Has checks. The config ID and the default record reference
        /// show absence by returning null.
        /// </summary>
        public bool HasConfigIdItem() { return mConfigIdItem != null; }

        public VDataIdItem GetDataIdItem() { return mDataIdItem; }
        public void SetDataIdItem(VDataIdItem iDataIdItem) { mDataIdItem = iDataIdItem; }
        public bool HasDataIdItem() { return mDataIdItem != null; }

        public VDataRecordLink GetDefaultDataRecordSnref() { return mDefaultDataRecordSnref; }
        public void SetDefaultDataRecordSnref(VDataRecordLink iDefaultDataRecordSnref) { mDefaultDataRecordSnref = iDefaultDataRecordSnref; }

        public VSdgCollection SdgCollection() { return mSdgCollection; }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitConfigRecord(this); }

        internal override void CloneChildren()
        {
            base.CloneChildren();
            mConfigId = CloneChild(mConfigId);
            mConfigIdItem = CloneChild(mConfigIdItem);
            mDataIdItem = CloneChild(mDataIdItem);
            mDefaultDataRecordSnref = CloneChild(mDefaultDataRecordSnref);
            mSdgCollection = CloneChild(mSdgCollection);
        }
    }
}
