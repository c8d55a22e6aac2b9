/*
 * Abstract base for data object properties that can be the target of ODX links. It keeps an ID, an
 * optional OID, optional admin data and a collection of the links that reference it. Link
 * registration and ID changes are delegated to VReferencableImplemenation. Replacing the admin
 * data in edit mode keeps the root's ID-ref map in step by removing the old entries before the new
 * data is attached.
 */
using System;

namespace Vector.ODXToolset.ODX201Model
{
    [Serializable]
    public abstract class VDopBase : VQualified, IReferencable
    {
        public abstract VDopBase CloneDopBase(VOdxElement iParent);
        public abstract void Accept(VDopBaseVisitor visitor);

        // default constructor
        public VDopBase(VOdxElement iOdxElement) : base(iOdxElement)
        {
            SetRootElement(iOdxElement.GetRootElement());
            mReferences = new VOdxlinkCollection(this);
            mHasOid = false;
        }
        
        // copy constructor
        public VDopBase(VDopBase iRhs, VOdxElement iParent) : base(iRhs, iParent)
        {
            mId = iRhs.GetId();
            // References are not copied: they belong to the links pointing at the original, so the
            // copy starts with an empty collection.
            mReferences = new VOdxlinkCollection(this);
            mHasOid = iRhs.HasOid();
            mOid = iRhs.GetOid();
            // Admin data is cloned with the copy as parent rather than shared.
            if (iRhs.HasAdminData())
            {
                // a deepcopy of the iRhs.mAdminData is needed
                var admdata = iRhs.GetAdminData().Clone(this);
                mAdminData = admdata;
            }
        }

        public VAdminData GetAdminData() { return mAdminData; }

        public void SetAdminData(VAdminData iAdminData)
        {
            if (mAdminData != null && IsInEditMode)
            {
                // In edit mode the old admin data's IDs are removed from the root's ID-ref map
                // before it is replaced, so lookups no longer find them.
                mAdminData.Accept(new IdRefMapRemover(GetRootElement()));
            }
            mAdminData = iAdminData;
            OnChanged();
            if (iAdminData != null && IsInEditMode)
            {
                InvokeIdRefMapAdderAndLinkResolver(iAdminData);
            }
        }
        
        public bool HasAdminData() { return mAdminData != null; }

        public VOdxlinkCollection References() { return mReferences; }
        
        public string GetOid() { return mOid; }

        public void SetOid(string iOid)
        {
            // Passing null clears the flag, as ResetOid does, and also clears the stored value.
            mHasOid = iOid != null;
            mOid = iOid;
            OnChanged();
        }
        
        public bool HasOid() { return mHasOid; }

        public void ResetOid()
        {
            mHasOid = false;
            OnChanged();
        }
        
        public string GetId() { return mId; }

        public void SetId(string iId)
        {
            var previousId = mId;
            mId = iId;
            OnChanged();
            // The previous ID is passed after the new one is stored, so the helper sees both the
            // old ID and the current one.
            VReferencableImplemenation.IdHasChanged(this, previousId);
        }
        

        public override bool HandleTag(VOdxTagEnum iTagEnum, VOdxElement iElement)
        {
            if (base.HandleTag(iTagEnum, iElement)) { return true; }

            switch (iTagEnum)
            {
                case VOdxTagEnum.OT_AdminData:
                    // An admin-data tag carrying an element of another type is refused with false
                    // instead of being cast.
                    if (!(iElement is VAdminData)) { return false; }
                    SetAdminData((VAdminData) iElement);
                    break;

                default: return false;
            }

            return true;
        }

        #region IReferencable implemeantion

        // needed to implement interface IReferencable
        // this makes the hierarchy level transparent
        public VOdxElement GetOdxElement()
        {
            return this;
        }

        // needed to implement interface IReferencable
        // this makes the hierarchy level transparent
        public void Register(VOdxlink iOdxlinkToRegister)
        {
            VReferencableImplemenation.Register(this, iOdxlinkToRegister);
        }
        
        // needed to implement interface IReferencable
        // this makes the hierarchy level transparent
        public void DeRegister(VOdxlink iOdxlinkToRegister)
        {
            VReferencableImplemenation.DeRegister(this, iOdxlinkToRegister);
        }
        
        #endregion

        protected VAdminData mAdminData;
        protected VOdxlinkCollection mReferences;
        protected bool mHasOid; // OID (Object Identifier à ASN1)
        protected string mOid; // OID (Object Identifier à ASN1)
        protected string mId; // ID
    }
}
