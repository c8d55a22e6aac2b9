/*
 * Abstract base for top-level documents, holding company-data and SDG collections, optional admin
 * data, an ID and an OID. Both collections are built in the constructor with the category as
 * parent, so their accessors return live, non-null lists. Presence is checked by null for the
 * admin data and the OID, and by a non-zero count for the SDG collection. The ID and the company
 * data have no check. CloneChildren runs the base clone, then the company data, the admin data and
 * the SDG collection through CloneChild.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Abstract base for top-level ODX documents.
    /// </summary>
    public abstract class VOdxCategory : VQualified
    {
        protected VCompanyDataCollection mCompanyDataCollection;
        protected VAdminData mAdminData;
        protected string mId;
        protected string mOid;
        protected VSdgCollection mSdgCollection;

        public VOdxCategory(VOdxElement iParent)
            : base(iParent)
        {
            mCompanyDataCollection = new VCompanyDataCollection(this);
            mSdgCollection = new VSdgCollection(this);
        }

        public VCompanyDataCollection CompanyDataCollection() { return mCompanyDataCollection; }

        public VAdminData GetAdminData() { return mAdminData; }
        public void SetAdminData(VAdminData iAdminData) { mAdminData = iAdminData; }
        public bool HasAdminData() { return mAdminData != null; }

        public string GetId() { return mId; }
        public void SetId(string iId) { mId = iId; }

        public string GetOid() { return mOid; }
        public void SetOid(string iOid) { mOid = iOid; }
        public bool HasOid() { return mOid != null; }

        public VSdgCollection SdgCollection() { return mSdgCollection; }
        /// <summary>
        /// This counts entries, so the empty list the constructor creates reports false until
        /// something is added.
        /// </summary>
        public bool HasSdgCollection() { return mSdgCollection.Count() > 0; }

        internal override void CloneChildren()
        {
            base.CloneChildren();
            mCompanyDataCollection = CloneChild(mCompanyDataCollection);
            mAdminData = CloneChild(mAdminData);
            mSdgCollection = CloneChild(mSdgCollection);
        }
    }
}
