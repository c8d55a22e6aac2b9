using System.Collections.Generic;

namespace Vector.ODXToolset.ODX201Model
{
// GENERATOR COMMENT:
// [outer::childs=
// link:childs [<<>>mDopBaseRef] [0..1]
// [y_attribute]
// BaseType [8]="odxelement"
// BaseType [8]="odxelement"
// BaseType [8]="odxelement"
// BaseType [8]="odxelement"
// BaseType [8]="odxelement"
// BaseType [8]="odxelement"
// BaseType [8]="odxelement2"]
// [Position=REPLACED]
// [hasInterface=REPLACED]
// [PosInBase 0 0]
// [PosInBase 1 0]
// [PosInBase 2 0]
// [PosInBase 3 0]
// [PosInBase 4 0]
// [PosInBase 5 0]
// [PosInBase 6 0]
// [PosInBase 6 1]
// [hasInterface=IInParamIf]
	[System.Serializable]
	public class VInputParam : VQualified, IInParamIf
	{
// GENERATOR COMMENT:
// [od.constructors]	
// GENERATED FROM ttOdxElement::member_initializers2
		#region Constructor
		public VInputParam(VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum) : base(iOdxElement) {
// GENERATOR COMMENT:
// [MSC_COPY_PAGE] [member_initializers_base]		
			// Default Constructor of ttOdxElement::member_initializers2
			// initializes the existlag for optional attributes 
			mHasSemantic = false;
			mHasOid = false;
			mHasPhysicalDefaultValue = false;
			
// GENERATOR COMMENT:
// [MSC_COPY_PAGE] [member_constructors_NON_HIRARCHICAL]
		SetOdxTag(iOdxTagEnum);		
		SetRootElement(iOdxElement.GetRootElement());
		}
		
		/// \brief Copy constructor
		/// \param iRhs element to copy from
		/// \param iParent reference to parent element
		public VInputParam( VInputParam iRhs, VOdxElement iParent) : base(iRhs, iParent) {
			// Strings are immutable, so sharing the references with the source is enough for a
			// copy.
			this.mPhysicalDefaultValue = iRhs.GetPhysicalDefaultValue();
			this.mHasPhysicalDefaultValue = iRhs.HasPhysicalDefaultValue();
			this.mHasOid = iRhs.HasOid();
			this.mOid = iRhs.GetOid();
			this.mHasSemantic = iRhs.HasSemantic();
			this.mSemantic = iRhs.GetSemantic();
			// copy all attributes 
			if (iRhs.HasDopBaseRef()) 
			{
				// The link is cloned with this element as parent, so the new parameter owns its
				// own link object.
				VDopBaseLink lOdxlink = iRhs.GetDopBaseRef().Clone(this);	// returns an null reference if source==0
				this.mDopBaseRef = lOdxlink;
			}
		}
// GENERATED FROM ttOdxElement::member_initializers3
		#endregion	
		#region Member functions			
		#region Clone methods
		/// \brief Clone method
		/// \param iParent reference to parent element
		public VInputParam Clone(VOdxElement iParent) 
			{
				return new VInputParam(this, iParent) ;
			}
		public IInParamIf CloneInParamIf (VOdxElement iParent)
		{
				return Clone(iParent);
		}
// GENERATED FROM ttOdxElement::member_functions2
		#endregion
		#region Member functions for attribute mDopBaseRef
		/// \brief Returns the value of the field <b> mDopBaseRef </b>.
		/// \brief This reference to the DOP/STRUCTURE/... used for this parameter. The interpretation depends on \c PARAM-REST. 
		public VDopBaseLink GetDopBaseRef() {
			return mDopBaseRef;
		}
		
		/// \brief Sets the value of the field <b> mDopBaseRef </b>.
		/// \brief @param iDopBaseRef new value
		public void SetDopBaseRef(VDopBaseLink iDopBaseRef) {
			// The old reference is removed from its target's back-reference list before
			// replacement; the new link is not registered here.
			if (mDopBaseRef != null)
			{
				if (mDopBaseRef.HasLink() && mDopBaseRef.GetLink().IsOdxlink())
				{
					var NewLink = mDopBaseRef.GetLink().GetAsOdxlink();
// GENERATED FROM ttOdxlink1::attribute_handle_references
// GENERATED FROM ttOdxlink1::class_handle_references
					if (mDopBaseRef.GetLink().GetAsOdxlink().HasReferencable())
					{
						var referencable = mDopBaseRef.GetLink().GetAsOdxlink().GetReferencable();
						referencable.References().Remove(NewLink);
					}
				}
			}
				mDopBaseRef=iDopBaseRef;
			
			OnChanged();
		}
		
		/// \brief Returns true if the field <b> mDopBaseRef </b> has a valid object assigned, otherwise returns false.
		public bool HasDopBaseRef() {
			return mDopBaseRef != null;
		}
		#endregion
	
		#region Member functions for attribute mSemantic
		/// \brief Returns the value of the field <b> mSemantic </b>.
		/// \brief This attribute holds information about the meaning of a parameter. Values are vendor-specific but can follow an open standard such as ISO14229-1.
		public string GetSemantic() {
			return mSemantic;
		}
		
		/// \brief Sets the value of the field <b> mSemantic </b>.
		/// \brief @param iSemantic new value
		public void SetSemantic( string iSemantic) {
                // Passing null clears the presence flag, so HasSemantic follows the last value
                // set.
                mHasSemantic = (iSemantic != null);
			this.mSemantic = iSemantic;
			OnChanged();
		}
		
		/// \brief Returns true if the field <b> mSemantic </b> has a valid object assigned, otherwise returns false.
		public bool HasSemantic() {
			return mHasSemantic;
		}

		/// \brief Resets the value of the field <b> mSemantic </b> to undefined.
		public void ResetSemantic() {
			// Only the flag is cleared; GetSemantic still returns the old string after a reset.
			mHasSemantic = false;
			OnChanged();
		}
		#endregion
	
		#region Member functions for attribute mPhysicalDefaultValue
		/// \brief Returns the value of the field <b> mPhysicalDefaultValue </b>.
		/// \brief This elements describes a default value of a parameter on the physical level. \n 19732:&nbsp;4.3.3.3&nbsp;(0038).
		public string GetPhysicalDefaultValue() {
			return mPhysicalDefaultValue;
		}
		
		/// \brief Sets the value of the field <b> mPhysicalDefaultValue </b>.
		/// \brief @param iPhysicalDefaultValue new value
		public void SetPhysicalDefaultValue( string iPhysicalDefaultValue) {
                mHasPhysicalDefaultValue = (iPhysicalDefaultValue != null);
			this.mPhysicalDefaultValue = iPhysicalDefaultValue;
			OnChanged();
		}
		
		/// \brief Returns true if the field <b> mPhysicalDefaultValue </b> has a valid object assigned, otherwise returns false.
		public bool HasPhysicalDefaultValue() {
			return mHasPhysicalDefaultValue;
		}

		/// \brief Resets the value of the field <b> mPhysicalDefaultValue </b> to undefined.
		public void ResetPhysicalDefaultValue() {
			// Unlike the other reset methods, this one also clears the stored string.
			mHasPhysicalDefaultValue = false;
			mPhysicalDefaultValue = null;
			OnChanged();
		}
		#endregion
	
		#region Member functions for attribute mOid
		/// \brief Returns the value of the field <b> mOid </b>.
		/// \brief This attribute holds information about the object type. Values are vendor-specific but can follow an open standard such as CDD or ODX.
		public string GetOid() {
			return mOid;
		}
		
		/// \brief Sets the value of the field <b> mOid </b>.
		/// \brief @param iOid new value
		public void SetOid( string iOid) {
                mHasOid = (iOid != null);
			this.mOid = iOid;
			OnChanged();
		}
		
		/// \brief Returns true if the field <b> mOid </b> has a valid object assigned, otherwise returns false.
		public bool HasOid() {
			return mHasOid;
		}

		/// \brief Resets the value of the field <b> mOid </b> to undefined.
		public void ResetOid() {
			// Only the flag is cleared; GetOid still returns the old string after a reset.
			mHasOid = false;
			OnChanged();
		}
		#endregion
	
		#region Member functions for visitor pattern
		public override void Accept(VOdxElementVisitor visitor)
		{
			visitor.VisitInputParam(this);
		}
		#endregion
		#region Odx inheritance status functions
		/// \brief Returns true if the concrete object implements the type interface <b> IInputParam </b>, otherwise returns false.
		/// \brief representative for the subordinate type analysis
		/// @return true if the concrete object implements the type interface
		///			\c IInputParam
		public bool IsInputParam()	{ return true; }

		/// \brief Returns the type safe dynamic downcast to <b> IInputParam </b>.
		/// \brief representative for the subordinate type analysis
		/// @return always this
		public VInputParam GetAsInputParam() { return this; }

		/// \brief Returns true if the concrete object implements the type interface <b> IParam </b>, otherwise returns false.
		/// \brief representative for the subordinate type analysis
		/// @return true if the concrete object implements the type interface
		///			\c IInputParam
		public	bool IsParam()	{ return false; }
		
		/// \brief Returns the type safe dynamic downcast to <b> IParam </b>.
		/// \brief representative for the subordinate type analysis
		/// @return always 0	
		public VParam GetAsParam() { return null; }

		#endregion
// GENERATOR COMMENT:
// [MSC_COPY_PAGE] [od.handletag_handlestring]
// GENERATED FROM ttOdxElement::od.handletag_handlestring
// GENERATED FROM ttOdxSchema1::handleBaseType
// GENERATOR COMMENT:
// [MSC_COPY_PAGE] [od.handletag_handlestring_zmember_functions]
// GENERATED FROM ttOdxElement::ODXELEMENT_DECLARE_handleTag
// GENERATOR COMMENT:
// [MSC_COPY_PAGE] [ud.handletag_handlestring.cases] [outer::childs=
// link:childs [<<>>mDopBaseRef] [0..1]
// [y_attribute]]
		/// Element handling function(s) for \a odxtagString
		public override bool HandleTag(VOdxTagEnum iTagEnum, VOdxElement iElement)
		{
			// The base class gets the tag first; only tags it does not handle reach the switch
			// below.
			if (base.HandleTag(iTagEnum, iElement)) return true;
			switch (iTagEnum)
			{
			case VOdxTagEnum.OT_DopBaseRef:
				{
					var dopBaseRef = iElement as VDopBaseLink;
					// A DOP-BASE-REF tag carrying an element of the wrong type is reported as not
					// handled rather than stored.
					if (dopBaseRef == null)	return false;
					this.SetDopBaseRef(dopBaseRef);	
				}
				break;
			default: return false;
			}
			return true;
		}
		
// GENERATED FROM ttOdxElement::ODXELEMENT_DECLARE_handleString
		/// String handling function(s) for <b> odxtagString </b>
		public override bool HandleString(VOdxTagEnum iTagEnum, string iValue)
		{
			// Semantic and OID are not parsed here, so they are set only by the base class or
			// through the setters.
			if (base.HandleString(iTagEnum,iValue)) return true;
			switch (iTagEnum)
			{
			// BaseType=odxelement2 [8]="odxelement2"
			case VOdxTagEnum.OT_PhysicalDefaultValue:
				this.SetPhysicalDefaultValue(iValue);
				break;
			default: return false;
			}
			return true;
		}
		#endregion
		#region Member attribute variables			
		protected	VDopBaseLink	mDopBaseRef;
		protected bool             mHasSemantic;
		protected bool             mHasOid;
		protected bool             mHasPhysicalDefaultValue;
		protected string             mSemantic;
		protected string             mPhysicalDefaultValue;
		protected string             mOid;
// GENERATED FROM ttOdxElement::memberdef_jobcontext
// GENERATED FROM ttOdxElement::memberdef_differentdocs
// GENERATED FROM ttOdxElement::memberdef_relation
// GENERATED FROM ttOdxElement::memberdef_independent
// GENERATED FROM ttOdxElement::memberdef_abstractsnrefcontext
// GENERATED FROM ttOdxElement::memberdef_semanticdata
// GENERATED FROM ttOdxElement::memberdef_applicabilitydata
// GENERATED FROM ttOdxElement::memberdef_snrefcontext
		#endregion
	}
}
