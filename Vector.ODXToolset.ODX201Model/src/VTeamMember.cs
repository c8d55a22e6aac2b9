using System;


namespace Vector.ODXToolset.ODX201Model
{
	#region VTeamMember
	/// <summary>
	///	Implements the ODX element type VTeamMember describing the XML schema element 'TEAM-MEMBER'.
	/// </summary>
	/// <remarks>
	/// <para>
	/// Defined in VTeamMember.xsd
	/// </para>
	/// </remarks>
	
	[Serializable()]
	public class VTeamMember : VQualified, IReferencable
	{	
		#region members
		/// <summary>
		/// VOdxlinkCollection
		/// list of VOdxlink objects
		/// </summary>
		protected VOdxlinkCollection mReferences;

		/// <summary>
		/// VStringCollection
		/// </summary>
		protected VStringCollection mRoles;

        /// <summary>
        /// Boolean value to represent whether or not this member has been initialized
        /// </summary>
        protected bool mHasCity;

        /// <summary>
        /// Boolean value to represent whether or not this member has been initialized
        /// </summary>
        protected bool mHasPhone;

        /// <summary>
        /// Boolean value to represent whether or not this member has been initialized
        /// </summary>
        protected bool mHasFax;

        /// <summary>
        /// Boolean value to represent whether or not this member has been initialized
        /// </summary>
        protected bool mHasEmail;

        /// <summary>
        /// Boolean value to represent whether or not this member has been initialized
        /// </summary>
        protected bool mHasZip;

        /// <summary>
        /// Boolean value to represent whether or not this member has been initialized
        /// </summary>
        protected bool mHasDepartment;

        /// <summary>
        /// Boolean value to represent whether or not this member has been initialized
        /// </summary>
        protected bool mHasAddress;

        /// <summary>
        /// Boolean value to represent whether or not this member has been initialized
        /// </summary>
        protected bool mHasOid;

        /// <summary>
        /// String
        /// value of attribute OID-REF
        /// </summary>
        protected string mOid;

        /// <summary>
        /// String
        /// </summary>
        protected string mEmail;

        /// <summary>
        /// String
        /// value of attribute ID
        /// </summary>
        protected string mId;

        /// <summary>
        /// String
        /// </summary>
        protected string mZip;

        /// <summary>
        /// String
        /// </summary>
        protected string mAddress;

        /// <summary>
        /// String
        /// </summary>
        protected string mDepartment;

        /// <summary>
        /// String
        /// </summary>
        protected string mFax;

        /// <summary>
        /// String
        /// </summary>
        protected string mPhone;

        /// <summary>
        /// String
        /// </summary>
        protected string mCity;

		#endregion		
		
		#region public methods
		/// <summary>
		/// Creates a team member with an empty role list, an empty reference list and every
		/// optional field marked unset.
		/// </summary>
		public VTeamMember(VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum)
			: base(iOdxElement)
		{			
			SetOdxTag(iOdxTagEnum);			
			SetRootElement(iOdxElement.GetRootElement());
			
			mReferences = new VOdxlinkCollection(this);
			mRoles = new VStringCollection(this);

            mHasCity = false;

            mHasPhone = false;

            mHasFax = false;

            mHasEmail = false;

            mHasZip = false;

            mHasDepartment = false;

            mHasAddress = false;

            mHasOid = false;
		}

		/// <summary>
		/// Copy constructor.
		/// </summary>
		/// <param name="iRhs">VTeamMember object to copy</param>
		public VTeamMember( VTeamMember iRhs, VOdxElement iParent )
			: base(iRhs, iParent)
		{
			// The role list is copied into a new collection owned by this member, not shared with
			// iRhs.
			mRoles = new VStringCollection(iRhs.Roles(), this);

		    mDepartment = iRhs.GetDepartment();
			mHasDepartment = iRhs.HasDepartment();

		    mAddress = iRhs.GetAddress();
			mHasAddress = iRhs.HasAddress();

		    mZip = iRhs.GetZip();
			mHasZip = iRhs.HasZip();

		    mCity = iRhs.GetCity();
			mHasCity = iRhs.HasCity();

		    mPhone = iRhs.GetPhone();
			mHasPhone = iRhs.HasPhone();

		    mFax = iRhs.GetFax();
			mHasFax = iRhs.HasFax();

		    mEmail = iRhs.GetEmail();
			mHasEmail = iRhs.HasEmail();

		    // The ID is copied directly; unlike SetId, this does not notify the reference map.
		    mId = iRhs.GetId();

            // Incoming references are not copied; the clone starts with an empty reference list.
            mReferences = new VOdxlinkCollection(this);

			mHasOid = iRhs.HasOid();
			mOid = iRhs.GetOid();
		}

		public VTeamMember Clone(VOdxElement iParent)
		{
			return new VTeamMember(this, iParent);
		}

		public VOdxlinkCollection References()
		{
			return mReferences;
		}

		/// <summary>
		/// Returns the VStringCollection member
		/// </summary>
		public VStringCollection Roles()
		{
			return mRoles;
		}

		public bool HasRoles()
		{
			// An empty role list counts as no roles.
			return mRoles.Count() > 0;
		}

		#region spec OID
		/// <summary>
		/// Returns the value of the XML attribute 'OID-REF.
		/// </summary>
		public string GetOid()
		{
			return mOid;
		}
		
		/// <summary>
		/// Sets the XML attribute 'OID-REF' (spec OID)
		/// </summary>
        /// <param name="iOid">string</param>
		public void SetOid(string iOid)
		{
			// Every optional text field follows this rule: null marks it unset, any other value,
			// including an empty string, marks it set.
			mHasOid = iOid != null;
		    mOid = iOid;
		    OnChanged();
		}

		/// <summary>
		/// Checks for is assigned.
		/// </summary>
		/// <returns>True if iOid has been set, False otherwise</returns>
		public bool HasOid()
		{
			return mHasOid;
		}
		
		/// <summary>
		/// Reset all references to members (formerly). 
		/// </summary>
		public void ResetOid()
		{
			// Only the flag is cleared; the stored value remains and is still returned by the
			// getter. The other Reset methods behave the same way.
			mHasOid = false;
		    OnChanged();
		}
		#endregion
		#region spec EMAIL
		/// <summary>
		/// Returns the value of VEmail.
		/// </summary>
		/// <returns>string</returns>
		public string GetEmail()
		{
			return mEmail;
		}
		
		/// <summary>
		/// Sets the XML element 'EMAIL' (spec EMAIL)
		/// </summary>
		/// <param name="iEmail">string</param>
		public void SetEmail(string iEmail)
		{
			mHasEmail = iEmail != null;
		    mEmail = iEmail;
		    OnChanged();
		}

		/// <summary>
		/// Checks for is assigned.
		/// </summary>
		/// <returns>True if iEmail has been set, False otherwise</returns>
		public bool HasEmail()
		{
			return mHasEmail;
		}

		/// <summary>
		/// Reset all references to members (formerly). 
		/// </summary>
		public void ResetEmail()
		{
			mHasEmail = false;
		    OnChanged();
		}
		#endregion
		#region spec ID
		/// <summary>
		/// Returns the value of VID.
		/// </summary>
		/// <returns>string</returns>
		public string GetId()
		{
			return mId;
		}
		
		/// <summary>
		/// Sets the XML element 'ID' (spec ID)
		/// </summary>
		/// <param name="iId">string</param>
		public void SetId(string iId)
		{
		    // The old ID is kept so that IdHasChanged can rekey the reference map after the new
		    // value has been announced.
		    var lOldId = mId;
		    mId = iId;
		    OnChanged();
		    VReferencableImplemenation.IdHasChanged(this, lOldId);
		}
		#endregion
		#region spec ZIP
		/// <summary>
		/// Returns the value of VZip.
		/// </summary>
		/// <returns>string</returns>
		public string GetZip()
		{
			return mZip;
		}
		
		/// <summary>
		/// Sets the XML element 'ZIP' (spec ZIP)
		/// </summary>
		/// <param name="iZip">string</param>
		public void SetZip(string iZip)
		{
			mHasZip = iZip != null;
		    mZip = iZip;
		    OnChanged();
		}

		/// <summary>
		/// Checks for is assigned.
		/// </summary>
		/// <returns>True if iZip has been set, False otherwise</returns>
		public bool HasZip()
		{
			return mHasZip;
		}
		
		/// <summary>
		/// Reset all references to members (formerly). 
		/// </summary>
		public void ResetZip()
		{
			mHasZip = false;
		    OnChanged();
		}
		#endregion
		#region spec ADDRESS
		/// <summary>
		/// Returns the value of VAddress.
		/// </summary>
		/// <returns>string</returns>
		public string GetAddress()
		{
			return mAddress;
		}
		
		/// <summary>
		/// Sets the XML element 'ADDRESS' (spec ADDRESS)
		/// </summary>
		/// <param name="iAddress">string</param>
		public void SetAddress(string iAddress)
		{
			mHasAddress = iAddress != null;
		    mAddress = iAddress;
		    OnChanged();
		}

		/// <summary>
		/// Checks for is assigned.
		/// </summary>
		/// <returns>True if iAddress has been set, False otherwise</returns>
		public bool HasAddress()
		{
			return mHasAddress;
		}
		
		/// <summary>
		/// Reset all references to members (formerly). 
		/// </summary>
		public void ResetAddress()
		{
			mHasAddress = false;
		    OnChanged();
		}
		#endregion
		#region spec DEPARTMENT
		/// <summary>
		/// Returns the value of VDepartment.
		/// </summary>
		/// <returns>string</returns>
		public string GetDepartment()
		{
			return mDepartment;
		}
		
		/// <summary>
		/// Sets the XML element 'DEPARTMENT' (spec DEPARTMENT)
		/// </summary>
		/// <param name="iDepartment">string</param>
		public void SetDepartment(string iDepartment)
		{
			mHasDepartment = iDepartment != null;
		    mDepartment = iDepartment;
		    OnChanged();
		}

		/// <summary>
		/// Checks for is assigned.
		/// </summary>
		/// <returns>True if iDepartment has been set, False otherwise</returns>
		public bool HasDepartment()
		{
			return mHasDepartment;
		}
		
		/// <summary>
		/// Reset all references to members (formerly). 
		/// </summary>
		public void ResetDepartment()
		{
			mHasDepartment = false;
		    OnChanged();
		}
		#endregion
		#region spec FAX
		/// <summary>
		/// Returns the value of VFax.
		/// </summary>
		/// <returns>string</returns>
		public string GetFax()
		{
			return mFax;
		}
		
		/// <summary>
		/// Sets the XML element 'FAX' (spec FAX)
		/// </summary>
		/// <param name="iFax">string</param>
		public void SetFax(string iFax)
		{
			mHasFax = iFax != null;
		    mFax = iFax;
		    OnChanged();
		}

		/// <summary>
		/// Checks for is assigned.
		/// </summary>
		/// <returns>True if iFax has been set, False otherwise</returns>
		public bool HasFax()
		{
			return mHasFax;
		}
		
		/// <summary>
		/// Reset all references to members (formerly). 
		/// </summary>
		public void ResetFax()
		{
			mHasFax = false;
		    OnChanged();
		}
		#endregion
		#region spec PHONE
		/// <summary>
		/// Returns the value of VPhone.
		/// </summary>
		/// <returns>string</returns>
		public string GetPhone()
		{
			return mPhone;
		}
		
		/// <summary>
		/// Sets the XML element 'PHONE' (spec PHONE)
		/// </summary>
		/// <param name="iPhone">string</param>
		public void SetPhone(string iPhone)
		{
			mHasPhone = iPhone != null;
		    mPhone = iPhone;
		    OnChanged();
		}

		/// <summary>
		/// Checks for is assigned.
		/// </summary>
		/// <returns>True if iPhone has been set, False otherwise</returns>
		public bool HasPhone()
		{
			return mHasPhone;
		}
		
		/// <summary>
		/// Reset all references to members (formerly). 
		/// </summary>
		public void ResetPhone()
		{
			mHasPhone = false;
		    OnChanged();
		}
		#endregion
		#region spec CITY
		/// <summary>
		/// Returns the value of VCity.
		/// </summary>
		/// <returns>string</returns>
		public string GetCity()
		{
			return mCity;
		}
		
		/// <summary>
		/// Sets the XML element 'CITY' (spec CITY)
		/// </summary>
		/// <param name="iCity">string</param>
		public void SetCity(string iCity)
		{
			mHasCity = iCity != null;
		    mCity = iCity;
		    OnChanged();
		}

		/// <summary>
		/// Checks for is assigned.
		/// </summary>
		/// <returns>True if iCity has been set, False otherwise</returns>
		public bool HasCity()
		{
			return mHasCity;
		}
		
		/// <summary>
		/// Reset all references to members (formerly). 
		/// </summary>
		public void ResetCity()
		{
			mHasCity = false;
		    OnChanged();
		}
		#endregion
        #endregion


        #region VOdxElement overrides
        /// <summary>
        /// Accepts visitor object of type VOdxElementVisitor.
        /// </summary>
        public override void Accept(VOdxElementVisitor visitor)
        {
            visitor.VisitTeamMember(this);
        }

        /// <summary>
        /// Passes values to all child elements.
        /// </summary>
        /// <param name="iTagEnum">defines the type of iElement</param>
        /// <param name="iElement">an object that will be casted to its new type within ot the functions</param>
        public override bool HandleTag(VOdxTagEnum iTagEnum, VOdxElement iElement)
        {
            // Team members have no element children of their own; anything the base does not
            // handle is rejected.
            if (base.HandleTag(iTagEnum, iElement))
                return true;

            return false;
        }

        public override bool HandleString(VOdxTagEnum iTagEnum, string iValue)
        {
            if (base.HandleString(iTagEnum, iValue))
                return true;

            switch (iTagEnum)
            {
                case VOdxTagEnum.OT_Roles:
                    // Each ROLES value is appended, so repeated tags build a list in document
                    // order and duplicates are kept.
                    mRoles.Add(iValue);
                    break;

                case VOdxTagEnum.OT_Department:
                    SetDepartment(iValue);
                    break;

                case VOdxTagEnum.OT_Address:
                    SetAddress(iValue);
                    break;

                case VOdxTagEnum.OT_Zip:
                    SetZip(iValue);
                    break;

                case VOdxTagEnum.OT_City:
                    SetCity(iValue);
                    break;

                case VOdxTagEnum.OT_Phone:
                    SetPhone(iValue);
                    break;

                case VOdxTagEnum.OT_Fax:
                    SetFax(iValue);
                    break;

                case VOdxTagEnum.OT_Email:
                    SetEmail(iValue);
                    break;

                default:
                    // this element does not handle the following element
                    return false;
            }
            return true;
        }

        #endregion

        #region implemenation of IReferencable
        public VOdxElement GetOdxElement()
        {
            return this;
        }
        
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
	#endregion
}
