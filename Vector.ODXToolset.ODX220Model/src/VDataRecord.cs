/*
 * Holds one data record. A record has an identifier, a key, a rule, data given inline as a string
 * or through a data file, a data format selection, and special data groups.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for element DATA-RECORD.
    /// </summary>
    public class VDataRecord : VQualified
    {
        protected string mData;
        protected VDatafile mDatafile;
        protected VDataformatSelection mDataformat;
        protected VIdentValue mDataId;
        protected string mKey;
        protected string mRule;
        protected VSdgCollection mSdgCollection;

        public VDataRecord(VOdxElement iParent)
            : base(iParent)
        {
            // The list is created with this object as parent, so SdgCollection() never returns
            // null on a new instance.
            mSdgCollection = new VSdgCollection(this);
        }

        public string GetData() { return mData; }
        public void SetData(string iData) { mData = iData; }

        public VDatafile GetDatafile() { return mDatafile; }
        public void SetDatafile(VDatafile iDatafile) { mDatafile = iDatafile; }

        public VDataformatSelection GetDataformat() { return mDataformat; }
        public void SetDataformat(VDataformatSelection iDataformat) { mDataformat = iDataformat; }

        public VIdentValue GetDataId() { return mDataId; }
        public void SetDataId(VIdentValue iDataId) { mDataId = iDataId; }

        public string GetKey() { return mKey; }
        public void SetKey(string iKey) { mKey = iKey; }

        public string GetRule() { return mRule; }
        public void SetRule(string iRule) { mRule = iRule; }

        public VSdgCollection SdgCollection() { return mSdgCollection; }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitDataRecord(this); }

        /// <summary>
        /// The data file, the data ID and the group list go through CloneChild. This method does
        /// not touch the three strings or the data format.
        /// </summary>
        internal override void CloneChildren()
        {
            base.CloneChildren();
            mDatafile = CloneChild(mDatafile);
            mDataId = CloneChild(mDataId);
            mSdgCollection = CloneChild(mSdgCollection);
        }
    }
}
