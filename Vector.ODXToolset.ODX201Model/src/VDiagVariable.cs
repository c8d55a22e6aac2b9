using System;
using System.Collections.Generic;

namespace Vector.ODXToolset.ODX201Model
{
    /// <summary>
    /// The variable of a diagnostic layer
    /// In ODX <xs:complexType name="DIAG-VARIABLE">
    /// </summary>
    [Serializable]
    public class VDiagVariable : VQualified, IReferencable, IDiagVariableProxy
    {
        #region inner data

        /// <summary>
        /// Reference to the administration data
        /// </summary>
        protected VAdminData mAdminData;

        /// <summary>
        /// The reference to the VariableGroup
        /// </summary>
        protected VVariableGroupLink mVariableGroupRef;

        /// <summary>
        /// The collection of references
        /// </summary>
        protected VOdxlinkCollection mReferences;

        //<xs:element name="COMM-RELATIONS" type="xs:CODXLISTOE_COMMRELATION">
        /// <summary>
        /// Comm-relation between variable and ECU
        /// </summary>
        protected VCommRelationCollection mCommRelationCollection;

        //<xs:element name="SW-VARIABLES" type="xs:CODXLISTOE_SWVARIABLE">
        /// <summary>
        /// one or more variables for access on the ECU
        /// </summary>
        protected VSwVariableCollection mSwVariableCollection;

        /// <summary>
        /// bool variable to check whether the OID is set
        /// </summary>
        protected bool mHasOid;

        //<xs:attribute name="IS-READ-BEFORE-WRITE" use="optional" default="FALSE">
        /// <summary>
        /// is it necessary to read the ECU parameter before write the parameter back to the ECU?
        /// start with prefix is, to avoid keyword conflicts with the Visual Studio generated COM wrapping code
        /// </summary>
        protected bool mIsReadBeforeWrite;

        //<xs:attribute name="ID" use="required" type="xs:ID">
        /// <summary>
        /// ID of the DIAG-VARIABLE, id's are unique within all ODX
        /// </summary>
        protected string mId;
        /// <summary>
        /// Unique identifier
        /// </summary>
        protected string mOid;

        #endregion

        #region construct and copy

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="iOdxElement"> </param>
        /// <param name="iOdxTagEnum"> </param>
        public VDiagVariable(VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum)
            : base(iOdxElement)
        {
            this.SetOdxTag(iOdxTagEnum);
            this.SetRootElement(iOdxElement.GetRootElement());

            mReferences = new VOdxlinkCollection(this);
            mCommRelationCollection = new VCommRelationCollection(this);
            mSwVariableCollection = new VSwVariableCollection(this);
            
            mHasOid = false;
            mIsReadBeforeWrite = false;
        }

        /// <summary>
        /// copy constructor
        /// </summary>
        /// <param name="iRhs">the element to be copied</param>
        /// <param name="iParent">the parent of the copy</param>
        public VDiagVariable(VDiagVariable iRhs, VOdxElement iParent)
            : base(iRhs, iParent)
        {
            mSwVariableCollection = new VSwVariableCollection(iRhs.SwVariableCollection(), this);
            mCommRelationCollection = new VCommRelationCollection(iRhs.CommRelationCollection(), this);
            mId = iRhs.GetId();

            // References are not copied: the clone starts with no referrers, because links point
            // at the original.
            mReferences = new VOdxlinkCollection(this);
            mHasOid = iRhs.HasOid();
            // The OID is copied together with its flag, so a source whose OID was reset keeps the
            // value but reports no OID.
            mOid = iRhs.GetOid();
            mIsReadBeforeWrite = iRhs.IsReadBeforeWrite();
            if (iRhs.HasAdminData())
            {
                VAdminData Elem = iRhs.GetAdminData().Clone(this);
                mAdminData = Elem;
            }

            if (iRhs.HasVariableGroupRef())
            {
                VVariableGroupLink link = iRhs.GetVariableGroupRef().Clone(this);
                mVariableGroupRef = link;
            }
        }

        #endregion

        #region clone

        /// <summary>
        /// Clone the element
        /// </summary>
        /// <param name="iParent">the parent of the copy</param>
        /// <returns>the clone</returns>
        public new VDiagVariable Clone(VOdxElement iParent)
        {
            return new VDiagVariable(this, iParent);
        }

        /// <summary>
        /// Clone the element as a IDiagVariableProxy
        /// </summary>
        /// <param name="iParent">the parent of the copy</param>
        /// <returns>the clone</returns>
        public IDiagVariableProxy CloneDiagVariableProxy(VOdxElement iParent)
        {
            return Clone(iParent);
        }

        #endregion

        #region Interface implementation

        /// <summary>
        /// Access the element ADMIN-DATA
        /// </summary>
        /// <returns>Reference to element</returns>
        public VAdminData GetAdminData()
        {
            return mAdminData;
        }

        /// <summary>
        /// Set the element ADMIN-DATA
        /// </summary>
        /// <param name="iAdminData">the VAdminData.</param>
        public void SetAdminData(VAdminData iAdminData)
		{
			// In edit mode the old admin data is unregistered before it is replaced, so its IDs
			// leave the root map.
			if( mAdminData != null && IsInEditMode )
			{
			    mAdminData.Accept(new IdRefMapRemover(this.GetRootElement()));
			}
            mAdminData = iAdminData;
            OnChanged();
			if( iAdminData != null && IsInEditMode )
			{
                // The new admin data is registered after OnChanged and only in edit mode; passing
                // null just clears the value.
                InvokeIdRefMapAdderAndLinkResolver(iAdminData);
            }
		}

        /// <summary>
        /// Question, if  Admindata not Null
        /// </summary>
        /// <returns>true, if admindata is set</returns>
        public bool HasAdminData()
        {
            return mAdminData != null;
        }

        /// <summary>
        /// VariableGroup
        /// </summary>
        /// <returns>Link to parent VariableGroup</returns>
        public VVariableGroupLink GetVariableGroupRef()
        {
            return mVariableGroupRef;
        }

        /// <summary>
        /// The reference to a VARIABLE-GROUP
        /// </summary>
        /// <param name="iVariableGroupRef">a valid value</param>
        public void SetVariableGroupRef(VVariableGroupLink iVariableGroupRef)
        {
            // Same deregistration as for the request link: the old target drops this link from its
            // references before the link is replaced.
            if (mVariableGroupRef != null && mVariableGroupRef.HasLink() && mVariableGroupRef.GetLink().IsOdxlink())
            {
                VOdxlink odxlink = mVariableGroupRef.GetLink().GetAsOdxlink();
                if (mVariableGroupRef.GetLink().GetAsOdxlink().HasReferencable())
                {
                    IReferencable referencable = mVariableGroupRef.GetLink().GetAsOdxlink().GetReferencable();
                    referencable.References().Remove(odxlink);
                }
            }
            mVariableGroupRef = iVariableGroupRef;
            OnChanged();
        }

        /// <summary>
        /// Question if VariableGroupRef is not Null
        /// </summary>
        /// <returns>true, if it is set</returns>
        public bool HasVariableGroupRef()
        {
            return mVariableGroupRef != null;
        }

        /// <summary>
        /// Get the collection of reference linksd
        /// </summary>
        /// <returns>valid pointer</returns>
        public VOdxlinkCollection References()
        {
            return mReferences;
        }

        /// <summary>
        /// Comm-relation between variable and ECU
        /// </summary>
        /// <returns>Reference to link collection</returns>
        public VCommRelationCollection CommRelationCollection()
        {
            return mCommRelationCollection;
        }

        /// <summary>
        /// Comm-relation between variable and ECU
        /// Is this element available?
        /// </summary>
        /// <returns>true, if is available</returns>
        public bool HasCommRelationCollection()
        {
            return mCommRelationCollection.Count() > 0;
        }

        /// <summary>
        /// one or more variables for access on the ECU
        /// </summary>
        /// <returns>Reference to link collection</returns>
        public VSwVariableCollection SwVariableCollection()
        {
            return mSwVariableCollection;
        }

        /// <summary>
        /// one or more variables for access on the ECU
        /// Is this element available?
        /// </summary>
        /// <returns>true, if is available</returns>
        public bool HasSwVariableCollection()
        {
            return mSwVariableCollection.Count() > 0;
        }

        /// Access the attribute IS-READ-BEFORE-WRITE
        /// is it necessary to read the ECU parameter before write the parameter back to the ECU?
        /// <returns>the value of the attribute</returns>
        public bool IsReadBeforeWrite()
        {
            return (mIsReadBeforeWrite);
        }

        /// Set the attribute IS-READ-BEFORE-WRITE
        /// is it necessary to read the ECU parameter before write the parameter back to the ECU?
        /// <param name="iIsReadBeforeWrite">the value to set the attribute to</param>
        public void IsReadBeforeWrite(bool iIsReadBeforeWrite)
        {
            mIsReadBeforeWrite = iIsReadBeforeWrite;
            OnChanged();
        }

        /// Access the attribute ID
        /// ID of the DIAG-VARIABLE, id's are unique within all ODX
        /// <returns>the value of the attribute</returns>
        public string GetId()
        {
            return (mId);
        }

        /// Set the attribute ID
        /// ID of the DIAG-VARIABLE, id's are unique within all ODX
        /// <param name="iId">the value to set the attribute to</param>
        public void SetId(string iId)
        {
            string oldValue = mId;
            mId = iId;
            OnChanged();
            // The old ID is passed on so entries filed under the previous value can be updated; it
            // runs after the field changes.
            VReferencableImplemenation.IdHasChanged(this, oldValue);
        }
        
        /// <summary>
        /// Gets the OID for this object. This value shall be unique inside an <see cref="VAllowableContainer"/> context.
        /// </summary>
        /// <returns></returns>
        public string GetOid()
        {
            return mOid;
        }

        /// <summary>
        /// Sets the OID. Using null as parameter resets the OID to its non set status.
        /// </summary>
        /// <param name="iOid"></param>
        public void SetOid(string iOid)
        {
            // A null argument clears the flag, and any other value, including an empty string,
            // sets it.
            mHasOid = (null != iOid);
            mOid = iOid;
            OnChanged();
        }

        /// <summary>
        /// Returns true, if an OID has been set. The OID is an optional member
        /// of the Diag Variable.
        /// </summary>
        /// <returns>true, if an OID has been set for this object</returns>
        public bool HasOid()
        {
            return mHasOid;
        }

        /// <summary>
        /// Equals ClearOid method
        /// </summary>
        public void ResetOid()
        {
            // Only the flag is cleared; GetOid still returns the old value afterwards.
            mHasOid = false;
            OnChanged();
        }

        #endregion

        #region double dispatch

        /// <summary>
        /// <see cref="VOdxElement.Accept"/>
        /// </summary>
        /// <param name="visitor"><see cref="VOdxElement.Accept"/></param>
        public override void Accept(VOdxElementVisitor visitor)
        {
            visitor.VisitDiagVariable(this);
        }

        #endregion

        #region overridden virtual methods

        /// <summary>
        /// This class is not a reference
        /// </summary>
        /// <returns>no</returns>
        public bool IsDiagVariableRef()
        {
            return false;
        }

        /// <summary>
        /// This is not a reference
        /// </summary>
        /// <returns>always null</returns>
        public VDiagVariableLink GetAsDiagVariableRef()
        {
            return null;
        }

        /// <summary>
        /// This class is a Diagnostic Variable
        /// </summary>
        /// <returns>always true</returns>
        public bool IsDiagVariable()
        {
            return true;
        }

        /// <summary>
        /// Return this as Diag-Variable
        /// </summary>
        /// <returns>the reference to this</returns>
        public VDiagVariable GetAsDiagVariable()
        {
            return this;
        }

        #endregion

        #region deserialisation

        /// <summary>
        /// Inherited from VOdxElement.
        /// </summary>
        /// <param name="iTagEnum">TagEnum</param>
        /// <param name="iElement">Value</param>
        /// <returns>true if value was added, false if not</returns>
        public override bool HandleTag(VOdxTagEnum iTagEnum, VOdxElement iElement)
        {
            if (base.HandleTag(iTagEnum, iElement) == true)
            {
                return true;
            }

			switch (iTagEnum)
			{
                // Both branches reject a child of the wrong type with false instead of throwing.
                case VOdxTagEnum.OT_AdminData:
                        VAdminData AdminDataToAdd = iElement as VAdminData;
                        if (AdminDataToAdd == null)
                        {
                            return false;
                        }
                        this.SetAdminData(AdminDataToAdd);
                        break;

                case VOdxTagEnum.OT_VariableGroupRef:
                        VVariableGroupLink VariableGroupRefToAdd = iElement as VVariableGroupLink;
                        if (VariableGroupRefToAdd == null)
                        {
                            return false;
                        }
                        this.SetVariableGroupRef(VariableGroupRefToAdd);
						break;

				default:
					return false;
			}
			return true;
		}

        #endregion

        #region Interface IReferencable

        /// <summary>
        /// Get the VOdxElement
        /// </summary>
        /// <returns>not null</returns>
        public VOdxElement GetOdxElement()
        {
            return this;
        }

        /// <summary>
        /// Register the interest that another ODX element has in this element.
        /// </summary>
        /// <param name="iOdxlinkToRegister">the odxlink that has interest in this element</param>
        public void Register(VOdxlink iOdxlinkToRegister)
        {
            VReferencableImplemenation.Register(this, iOdxlinkToRegister);
        }

        /// Register the loss of interest that an ODX element initially had in this element.
        /// <param name="iOdxlinkToRegister">the odxlink that lost its interest</param>
        public void DeRegister(VOdxlink iOdxlinkToRegister)
        {
            VReferencableImplemenation.DeRegister(this, iOdxlinkToRegister);
        }

        #endregion Interface IReferencable
    }
}
