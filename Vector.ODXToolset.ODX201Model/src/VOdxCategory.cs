/*
 * Provides the shared base for top-level model categories. It holds an id and optional OID, admin
 * data, company data, and the collection of links that target the category. Register, DeRegister
 * and SetId delegate to VReferencableImplemenation with the category as target. In edit mode, a
 * short-name change resolves all links in the root's link set first and then refreshes those that
 * have a target. IsStubOnly is a plain flag that this code only stores.
 */
using System;

namespace Vector.ODXToolset.ODX201Model
{
    [Serializable()]
    public abstract class VOdxCategory : VQualified,IReferencable	
    {
		protected VAdminData mAdminData;

		/// <summary>
		/// Links that target this category. Both constructors create it empty, so a copy starts
		/// with no incoming links.
		/// </summary>
		protected VOdxlinkCollection mReferences;
		protected VCompanyDataCollection mCompanyDataCollection;
		/// <summary>
		/// Presence flag for mOid. SetOid derives it from a null check and ResetOid clears it.
		/// </summary>
		protected bool mHasOid;
		protected string mOid;
		protected string mId;

        /// <summary>
        /// Each subclass returns a copy of its own type, so callers can copy a category without
        /// knowing which one it is.
        /// </summary>
        public abstract VOdxCategory CloneOdxCategory(VOdxElement iParent);

        public abstract void Accept(VOdxCategoryVisitor visitor);
        /// <summary>
        /// Starts false and is not copied by the copy constructor, so copies are never stubs.
        /// </summary>
        private bool mStubOnly;

        public VOdxCategory(VOdxElement iOdxElement)
			: base(iOdxElement)
		{
			SetRootElement(iOdxElement.GetRootElement());
			mReferences = new VOdxlinkCollection(this);
			mCompanyDataCollection = new VCompanyDataCollection(this);
			mHasOid = false;
		    mStubOnly = false;
		}

        /// <summary>
        /// Company data and admin data are deep-cloned with this category as parent. Id and OID
        /// values are copied, and the reference collection is new and empty.
        /// </summary>
        public VOdxCategory(VOdxCategory iRhs, VOdxElement iParent)
			: base(iRhs,iParent)
		{
			// Rhs Construction
			mCompanyDataCollection = new VCompanyDataCollection(iRhs.CompanyDataCollection(),this);
			mId = iRhs.GetId();
			mReferences = new VOdxlinkCollection(this);
			mHasOid = iRhs.HasOid();
			mOid = iRhs.GetOid();
			if (iRhs.HasAdminData())
			{
				VAdminData _tmp = (iRhs.GetAdminData().Clone(this) as VAdminData);
				mAdminData = _tmp; //do not use SetAdminData
			}
		}

        public VAdminData GetAdminData()
        {
            return mAdminData;
        }

        /// <summary>
        /// Edit mode keeps the id maps in step: the old admin data is removed before the swap, and
        /// the new one is added and its links resolved after OnChanged.
        /// </summary>
        public void SetAdminData(VAdminData iAdminData)
        {
            if (mAdminData != null && IsInEditMode)
            {
                mAdminData.Accept(new IdRefMapRemover(GetRootElement()));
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
            return mAdminData != null;
        }

        public VOdxlinkCollection References()
		{
			return mReferences;
		}

        public VCompanyDataCollection CompanyDataCollection()
        {
            return mCompanyDataCollection;
        }

        /// <summary>
        /// The collection always exists, so this is true only when it has at least one entry.
        /// </summary>
        public bool HasCompanyDataCollection()
        {
            return mCompanyDataCollection.Count() > 0;
        }

        public string GetOid()
        {
            return mOid;
        }

        public void SetOid(string iOid)
        {
            mHasOid = (iOid != null);
            mOid = iOid;
            OnChanged();
        }

        public bool HasOid()
        {
            return mHasOid;
        }

        /// <summary>
        /// Only the flag is cleared and mOid keeps its string, so HasOid decides whether an OID
        /// counts as present.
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

        public void SetId(string iId)
        {
            // The old id is kept because IdHasChanged runs after mId already holds the new value.
            string _OldId = mId;
            mId = iId;
            OnChanged();
            VReferencableImplemenation.IdHasChanged(this, _OldId);
        }

        /// <summary>
        /// The base class handles its tags first. This class then consumes only OT_AdminData
        /// carrying a VAdminData.
        /// </summary>
        override public bool HandleTag(VOdxTagEnum iTagEnum, VOdxElement iElement)
        {
            if (base.HandleTag(iTagEnum, iElement))
            {
                return true;
            }
            switch (iTagEnum)
            {
                case VOdxTagEnum.OT_AdminData :
                    VAdminData _AdminData = (iElement as VAdminData);
                    if( _AdminData == null )
                        return false;
                    SetAdminData(_AdminData);
                    break;

                default :
                    return false;
            }
            return true;
        }

        // return a reference to the inner VOdxElement from the implementation !
		public VOdxElement GetOdxElement()
		{
			return this;
		}

		// Register will be forwarded to the correct implementation
		public void Register(VOdxlink iOdxlinkToRegister)
		{
			VReferencableImplemenation.Register(this,iOdxlinkToRegister);
		}

		// Register will be forwarded to the correct implementation
		public void DeRegister(VOdxlink iOdxlinkToRegister)
		{
			VReferencableImplemenation.DeRegister(this,iOdxlinkToRegister);
		}

        /// <summary>
        /// Outside edit mode this is a plain rename. In edit mode, every link in the root's set is
        /// resolved before the rename, so links reach their targets while the old name still
        /// applies.
        /// </summary>
        public override void SetShortName(string iShortName)
        {
            if (IsInEditMode)
            {
                GetRootElement().OdxLinkSet().ResolveReferences(true);
                // from super Class
                base.SetShortName(iShortName);
                // Each link with a target and a doctype other than DO_Layer or endDoctype is
                // refreshed from its target. After the refresh, its file is marked modified when
                // its docref equals the new short name.
                foreach (VOdxlink _Link in GetRootElement().OdxLinkSet().OdxlinkSet)
                {
                    if (_Link.HasReferencable()
                        && _Link.GetDoctype() != VDoctype.DO_Layer
                        && _Link.GetDoctype() != VDoctype.endDoctype)
                    {
                        _Link.UpdatePropertiesFromReferencable(_Link.GetReferencable());
                        if (_Link.GetDocref().Equals(iShortName))
                        {
                            _Link.OdxFileInfo.IsModified = true;
                        }
                    }
                }
            }
            else
            {
                base.SetShortName(iShortName);
            }
        }

        public bool IsStubOnly
        {
            get { return mStubOnly; }
            set {mStubOnly = value;}
        }
    } // class VOdxCategory
} // namespace
