/*
 * Base for response elements that other elements reference by ODXLINK. It owns a parameter
 * collection, optional admin data, an ID, an optional OID and a list of incoming links.
 * Registering and unregistering those links, and handling an ID change, are delegated to
 * VReferencableImplemenation. Replacing admin data keeps the root's id/ref map in step while in
 * edit mode. Subclasses supply cloning and visiting through the two abstract members.
 */
using System;
using Vector.ODXToolset.ODX201EventPublisher;

namespace Vector.ODXToolset.ODX201Model
{
    /// <summary>
    /// ODXFile: Element Response in Database
    /// </summary>
    [Serializable]
    public abstract class VResponse : VQualified, IReferencable
    {
        protected VAdminData mAdminData;
        /// <summary>
        /// ODXLINKs that point at this response; link owners remove themselves from it when they
        /// drop a resolved link.
        /// </summary>
        protected VOdxlinkCollection mReferences;

        protected VParamCollection mParamCollection;
        /// <summary>
        /// OID presence flag, kept separately from mOid.
        /// </summary>
        protected bool mHasOid;
        protected string mOid;
        protected string mId;
        public abstract VResponse CloneResponse(VOdxElement iParent);
        public abstract void Accept(VResponseVisitor visitor);

        public VResponse(VOdxElement iOdxElement)
            : base(iOdxElement)
        {
            SetRootElement(iOdxElement.GetRootElement());
            mReferences = new VOdxlinkCollection(this);
            mParamCollection = new VParamCollection(this);
            mHasOid = false;
        }

        /// <summary>
        /// Parameters and admin data are cloned and ID and OID are copied, but the references list
        /// starts empty, so links to the source are not moved to the clone.
        /// </summary>
        public VResponse(VResponse iRhs, VOdxElement iParent)
            : base(iRhs, iParent)
        {
            mParamCollection = new VParamCollection(iRhs.ParamCollection(), this);

            mId = iRhs.GetId();
            mReferences = new VOdxlinkCollection(this);
            mHasOid = iRhs.HasOid();
            mOid = iRhs.GetOid();

            if (iRhs.HasAdminData())
            {
                VAdminData adminData = iRhs.GetAdminData().Clone(this);
                mAdminData = adminData;
            }

        }
        public VAdminData GetAdminData()
        {
            return mAdminData;
        }
        /// <summary>
        /// In edit mode the old admin data is unregistered from the root's id/ref map before the
        /// swap, and the new one is registered after OnChanged. Null clears the admin data with no
        /// registration.
        /// </summary>
        public void SetAdminData(VAdminData iAdminData)
        {
            if (mAdminData != null && IsInEditMode)
            {
                mAdminData.Accept(new IdRefMapRemover(this.GetRootElement()));
            }
            mAdminData = iAdminData;
            OnChanged();
            if (iAdminData != null && IsInEditMode)
            {
                InvokeIdRefMapAdderAndLinkResolver(iAdminData);
            }
        }
        public bool HasAdminData()
        {
            return (!(mAdminData == null));
        }
        public VOdxlinkCollection References()
        {
            return mReferences;
        }
        public VParamCollection ParamCollection()
        {
            return mParamCollection;
        }
        public string GetOid()
        {
            return mOid;
        }
        /// <summary>
        /// The flag follows the argument, so null sets HasOid to false.
        /// </summary>
        public void SetOid(String iOid)
        {
            mHasOid = iOid != null;
            mOid = iOid;
            OnChanged();
        }

        public bool HasOid()
        {
            return mHasOid;
        }
        /// <summary>
        /// Clears only the flag; mOid keeps its stored string.
        /// </summary>
        public void ResetOid()
        {
            mHasOid = false;
            OnChanged();
        }
        public string GetId()
        {
            return mId;
        }
        /// <summary>
        /// The old ID is captured first because IdHasChanged runs after the new ID is stored and
        /// announced. IdHasChanged receives both the response and the previous ID.
        /// </summary>
        public void SetId(string iId)
        {
            String oldId = mId;
            mId = iId;
            OnChanged();
            VReferencableImplemenation.IdHasChanged(this, oldId);
        }

        /// <summary>
        /// Base-class tags are tried first; OT_AdminData is checked only if the base refuses. A
        /// non-admin element under that tag returns false.
        /// </summary>
        override public bool HandleTag(VOdxTagEnum iTagEnum, VOdxElement iElement)
        {
            if (base.HandleTag(iTagEnum, iElement))
            {
                return true;
            }
            switch (iTagEnum)
            {
                case VOdxTagEnum.OT_AdminData:
                    VAdminData e = iElement as VAdminData;
                    if (e == null)
                    {
                        return false;
                    }
                    SetAdminData(e);
                    break;
                default:
                    return false;
            }
            return true;
        }
        public VOdxElement GetOdxElement()
        {
            return this;
        }

        #region IReferencable interface

        /// <summary>
        /// Registration bookkeeping is delegated to VReferencableImplemenation, with this response
        /// as the target.
        /// </summary>
        public void Register(VOdxlink iOdxlinkToRegister)
        {
            VReferencableImplemenation.Register(this, iOdxlinkToRegister);
        }

        public void DeRegister(VOdxlink iOdxlinkToRegister)
        {
            VReferencableImplemenation.DeRegister(this, iOdxlinkToRegister);
        }

        #endregion


    }
}
