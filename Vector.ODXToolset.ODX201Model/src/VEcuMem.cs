/*
 * Models a named ECU memory description that other elements can reference by id. It holds optional
 * admin data, memory and physical-memory parts, project infos, an optional OID and the id. It
 * collects incoming links in its reference list through Register and DeRegister. The three part
 * setters keep the root's id/reference map current in edit mode: they remove the old part's
 * entries before the swap, and after it they add the new part's entries and resolve its links.
 * HandleTag lets the base class take its tags first and sends the rest to those setters.
 */
using System;
using System.Linq;

namespace Vector.ODXToolset.ODX201Model
{
    [Serializable]
    public class VEcuMem : VQualified, IReferencable
    {
        protected VAdminData mAdminData;        
        protected VMem mMem;
        protected VPhysMem mPhysMem;
        /// <summary>
        /// Holds the links that point at this element. A copy starts with an empty list, so
        /// references to the source are not carried over to the clone.
        /// </summary>
        protected VOdxlinkCollection mReferences;
        protected VProjectInfoCollection mProjectInfoCollection;

        /// <summary>
        /// Presence of the OID is decided by this flag. SetOid(null) and ResetOid both clear it,
        /// and ResetOid leaves mOid unchanged.
        /// </summary>
        protected Boolean mHasOid;
        protected String mOid;      

        protected String mId;	

        public VEcuMem(VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum)
            : base(iOdxElement)
        {
            SetOdxTag(iOdxTagEnum);
            SetRootElement(iOdxElement.GetRootElement());
            mReferences = new VOdxlinkCollection(this);
            mProjectInfoCollection = new VProjectInfoCollection(this);
            mHasOid = false;
        }

        public VEcuMem(VEcuMem iRhs, VOdxElement iParent)
            : base(iRhs, iParent)
        {
            mProjectInfoCollection = new VProjectInfoCollection(iRhs.ProjectInfoCollection(), this);
            mId = iRhs.GetId();
            mReferences = new VOdxlinkCollection(this);
            mHasOid = iRhs.HasOid();
            mOid = iRhs.GetOid();
            // Each part is cloned with this memory as its parent only when the source has it, and
            // missing parts stay null.
            if (iRhs.HasAdminData())
            {
                VAdminData helperAdminData = iRhs.GetAdminData().Clone(this);
                mAdminData = helperAdminData;
            }
            if (iRhs.HasMem())
            {
                VMem helperMem = iRhs.GetMem().Clone(this);
                mMem = helperMem;
            }
            if (iRhs.HasPhysMem())
            {
                VPhysMem helperPhysMem = iRhs.GetPhysMem().Clone(this);
                mPhysMem = helperPhysMem;
            }
        }

        public VEcuMem Clone(VOdxElement iParent)
        {
            return new VEcuMem(this, iParent);
        }

        public VAdminData GetAdminData()
        {
	        return mAdminData;
        }
        public void SetAdminData(VAdminData iAdminData)
        {	// clean up older slave objects
	        // In edit mode the old admin data's ids are removed from the root map before it is
	        // replaced. Outside edit mode neither removal nor registration runs, and passing null
	        // simply clears the part.
	        if (mAdminData != null && IsInEditMode)
	        {
		        mAdminData.Accept(new IdRefMapRemover(this.GetRootElement()));
	        }
	        // set object;
	        mAdminData = iAdminData;
            OnChanged();
	        // add new slave objects
	        if (iAdminData != null && IsInEditMode)
	        {
                // Registration runs after OnChanged, so listeners notified of the change run
                // before the new part's ids are in the map.
                InvokeIdRefMapAdderAndLinkResolver(iAdminData);
	        }
        }
        public Boolean HasAdminData()
        {
		    return (mAdminData != null);
        }

        public VMem GetMem()
        {
	        return mMem;
        }
        public void SetMem(VMem iMem)
        {	// clean up older slave objects
	        // Uses the same edit-mode removal and registration order as SetAdminData, here for the
	        // memory part.
	        if (mMem != null && IsInEditMode)
	        {
		        mMem.Accept(new IdRefMapRemover(this.GetRootElement()));
	        }
	        // set object;
	        mMem = iMem;
            OnChanged();
	        // add new slave objects
	        if (iMem != null && IsInEditMode)
	        {
                InvokeIdRefMapAdderAndLinkResolver(iMem);
	        }
        }
        public Boolean HasMem()
        {
		    return (mMem != null);
        }

        public VPhysMem GetPhysMem()
        {
	        return mPhysMem;
        }
        public void SetPhysMem(VPhysMem iPhysMem)
        {	// clean up older slave objects
	        if (mPhysMem != null && IsInEditMode)
	        {
		        mPhysMem.Accept(new IdRefMapRemover(this.GetRootElement()));		        
	        }
	        // set object;
	        mPhysMem = iPhysMem;
            OnChanged();
	        // add new slave objects
	        if (iPhysMem != null && IsInEditMode)
	        {
                InvokeIdRefMapAdderAndLinkResolver(iPhysMem);
	        }
        }
        public Boolean HasPhysMem()
        {
		    return (mPhysMem != null);
        }

        public VOdxlinkCollection References()
        {
            return mReferences;
        }

        public VProjectInfoCollection ProjectInfoCollection()
        {
            return mProjectInfoCollection;
        }

        public Boolean HasProjectInfoCollection()
		{
            return (mProjectInfoCollection.Count() > 0);
		}

        public String GetOid()
        {
            return mOid;
        }
        public void SetOid(String iOid)
        {
            mHasOid = (iOid != null);
	        mOid = iOid;
            OnChanged();
        }
        public Boolean HasOid()
	    { 
		    return mHasOid; 
	    }
	    public void ResetOid()
	    { 
		    mHasOid = false; 
            OnChanged();
	    }

        public String GetId()
        {
            return mId;
        }
        public void SetId(String iId)
        {
            // The old id is kept so that, after the field changes, the shared referencable helper
            // receives the previous id along with this element.
            String helper = mId;
    	    mId = iId;
            OnChanged();
            // inform the Map of the change
            VReferencableImplemenation.IdHasChanged(this, helper);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            visitor.VisitEcuMem(this);
        }

        public override Boolean HandleTag(VOdxTagEnum iTagEnum, VOdxElement iElement)
        {
            // The base class gets the first chance at each tag, and only the tags it refuses are
            // checked below.
            if(base.HandleTag(iTagEnum, iElement) == true)
            {
                return true;
            }
            switch (iTagEnum)
            {
                // Each part tag accepts only an element of the matching type. A wrong type returns
                // false and leaves the current part untouched.
                case VOdxTagEnum.OT_AdminData:
                    VAdminData helperAdminData = iElement as VAdminData;
                    if (helperAdminData == null) 
                    {
                        return false;
                    }                        
                    SetAdminData(helperAdminData);
                    break;
                case VOdxTagEnum.OT_Mem:
                    VMem helperMem = iElement as VMem;
                    if (helperMem == null) 
                    {
                        return false;
                    }                        
                    SetMem(helperMem);
                    break;
                case VOdxTagEnum.OT_PhysMem:
                    VPhysMem helperPhysMem = iElement as VPhysMem;
                    if (helperPhysMem == null) 
                    {
                        return false;
                    }                        
                    SetPhysMem(helperPhysMem);
                    break;
                default:
                    return false;
            };
            return true;
        }

        #region IReferencable Members

        public VOdxElement GetOdxElement()
        {
            return this;
        }

        /// <summary>
        /// The shared helper does the registration bookkeeping, with this element as the target.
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
