using System.Collections.Generic;

namespace Vector.ODXToolset.ODX201Model
{
// GENERATOR COMMENT:
// [outer::BaseTypeTag=OT_LengthKey]
// [outer::childs=
// REFBASE [0..1]
// BaseType [8]="odxelement"
// BaseType [8]="odxelement"
// BaseType [8]="odxelement"
// BaseType [8]="odxelement"
// BaseType [8]="odxelement"
// BaseType [8]="odxelement"
// BaseType [8]="odxelement"
// BaseType [8]="odxelement"
// BaseType [8]="odxelement"
// BaseType [8]="odxelement"
// BaseType [8]="odxelement2"]
// [equals 16]
// [POSITIONABLEPARAM::class collection IREFDEF]
// [PosInBase 11 0]
// [PosInBase 12 0]
// [PosInBase 13 0]
// [PosInBase 14 0]
// [PosInBase 15 0]
// [PosInBase 16 0]
// [PosInBase 17 0]
// [PosInBase 18 0]
// [PosInBase 19 0]
// [PosInBase 20 0]
// [PosInBase 21 0]
// [PosInBase 21 1]
	[System.Serializable]
	public class VLengthKey : VPositionableParam, IReferencable
	{
		#region Constructor
		public VLengthKey(VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum) : base(iOdxElement) {

		SetOdxTag(iOdxTagEnum);		
		SetRootElement(iOdxElement.GetRootElement());
		// Each key starts with an empty collection of incoming links, owned by this key.
		this.mReferences = new VOdxlinkCollection(this);
		}
		
		/// \brief Copy constructor
		/// \param iRhs element to copy from
		/// \param iParent reference to parent element
		public VLengthKey( VLengthKey iRhs, VOdxElement iParent) : base(iRhs, iParent) {
			// The copy gets the same ID, but its incoming-link list is new and empty; links that
			// pointed at the source stay with the source.
			this.mId = iRhs.GetId();
			this.mReferences = new VOdxlinkCollection(this);
			// copy all attributes 
			if (iRhs.HasDataObjectPropLink()) 
			{
				VDataObjectPropLink lOdxlink = iRhs.GetDataObjectPropLink().Clone(this);	// returns an null reference if source==0
				this.mDataObjectPropLink = lOdxlink;
			}
		}
		#endregion	
		#region Member functions			
		#region Clone methods
		/// \brief Clone method
		/// \param iParent reference to parent element
		public VLengthKey Clone(VOdxElement iParent) 
			{
				return new VLengthKey(this, iParent) ;
			}
		public override VParam CloneParam (VOdxElement iParent)
			{
				return Clone(iParent);
			}
		#endregion
		#region Member functions for attribute mDataObjectPropLink
		/// \brief Returns the value of the field <b> mDataObjectPropLink </b>.
		/// \brief This reference to the DOP used for this parameter. 19732:&nbsp;4.3.2.16&nbsp;(0051).
		public VDataObjectPropLink GetDataObjectPropLink() {
			return mDataObjectPropLink;
		}
		
		/// \brief Sets the value of the field <b> mDataObjectPropLink </b>.
		/// \brief @param iDataObjectPropLink new value
		public void SetDataObjectPropLink(VDataObjectPropLink iDataObjectPropLink) {
			if (mDataObjectPropLink != null)
			{
				if (mDataObjectPropLink.HasLink() && mDataObjectPropLink.GetLink().IsOdxlink())
				{
					var NewLink = mDataObjectPropLink.GetLink().GetAsOdxlink();
// GENERATED FROM ttOdxlink1::attribute_handle_references
// GENERATED FROM ttOdxlink1::class_handle_references
					if (mDataObjectPropLink.GetLink().GetAsOdxlink().HasReferencable())
					{
						var referencable = mDataObjectPropLink.GetLink().GetAsOdxlink().GetReferencable();
						// The old link's entry is removed from its target's reference list before
						// replacement; the new link is not registered here.
						referencable.References().Remove(NewLink);
					}
				}
			}
				mDataObjectPropLink=iDataObjectPropLink;
			
			OnChanged();
		}
		
		/// \brief Returns true if the field <b> mDataObjectPropLink </b> has a valid object assigned, otherwise returns false.
		public bool HasDataObjectPropLink() {
			return mDataObjectPropLink != null;
		}

		#endregion
	
		#region Member functions for attribute mReferences
		/// \brief Returns the value of the field <b> mReferences </b>.
		/// \brief references (map)
		public	VOdxlinkCollection  References() {
			return mReferences;
		}
		#endregion
	
		#region Member functions for attribute mId
		/// \brief Returns the value of the field <b> mId </b>.
		/// \brief unique identifier
		public string GetId() {
			return mId;
		}
		
		/// \brief Sets the value of the field <b> mId </b>.
		/// \brief @param iId new value
		public void SetId( string iId) {
			// The old ID is passed on so that the ID-change handling can find this key under its
			// previous ID.
			string OldValue=this.mId;
			this.mId = iId;
	OnChanged();
// GENERATED FROM ttOdxlink1::IDENTIFIABLEDEF_call_IdHasChanged
			VReferencableImplemenation.IdHasChanged(this, OldValue);
		}

		#endregion
	
		#region Member functions for visitor pattern
		public override void Accept(VParamVisitor visitor)
		{
			visitor.VisitLengthKey(this);
		}
		public override void Accept(VOdxElementVisitor visitor)
		{
			visitor.VisitLengthKey(this);
		}
		#endregion
// GENERATED FROM ttOdxElement::odxelement_common_decl_for_container
// GENERATOR COMMENT:
// [MSC_COPY_PAGE] [od.handletag_handlestring_zmember_functions] [outer::childs=
// REFBASE [0..1]
// BaseType [8]="odxelement"
// BaseType [8]="odxelement"
// BaseType [8]="odxelement"
// BaseType [8]="odxelement"
// BaseType [8]="odxelement"
// BaseType [8]="odxelement"
// BaseType [8]="odxelement"
// BaseType [8]="odxelement"
// BaseType [8]="odxelement"
// BaseType [8]="odxelement"
// BaseType [8]="odxelement"
// BaseType [8]="odxelement"
// BaseType [8]="odxelement"
// BaseType [8]="odxelement"
// BaseType [8]="odxelement"
// BaseType [8]="odxelement"
// BaseType [8]="odxelement"
// BaseType [8]="odxelement"
// BaseType [8]="odxelement"
// BaseType [8]="odxelement"
// BaseType [8]="odxelement"
// BaseType [8]="odxelement"
// BaseType [8]="odxelement"
// BaseType [8]="odxelement"
// BaseType [8]="odxelement"
// BaseType [8]="odxelement"
// BaseType [8]="odxelement"
// BaseType [8]="odxelement"
// BaseType [8]="odxelement"
// BaseType [8]="odxelement"
// BaseType [8]="odxelement"
// BaseType [8]="odxelement2"
// [equals 16]
// [POSITIONABLEPARAM::class collection IREFDEF]
// PosInBase 11 0
// PosInBase 12 0
// PosInBase 13 0
// PosInBase 14 0
// PosInBase 15 0
// PosInBase 16 0
// PosInBase 17 0
// PosInBase 18 0
// PosInBase 19 0
// PosInBase 20 0
// PosInBase 21 0
// PosInBase 21 1] [OPT_1]
		/// tag content handling function(s)	
		public override bool HandleTag(VOdxTagEnum iTagEnum, VOdxElement iElement) 
		{
			if (base.HandleTag(iTagEnum, iElement)) return true;
			switch (iTagEnum)
			{
			case VOdxTagEnum.OT_DopRef:
			// Both the ODX-link and the short-name form of the DOP reference fill the same field;
			// if both appear, the later tag wins.
			case VOdxTagEnum.OT_DopSnref:
				{
					var dataObjectPropLink = iElement as VDataObjectPropLink;
					if (dataObjectPropLink == null)	return false;
					this.SetDataObjectPropLink(dataObjectPropLink);	
				}
				break;
			default: return false;
			}
			return true;
		}
		#endregion
		#region Member functions for interface IReferencable
		/// returns xml element 
		public VOdxElement GetOdxElement() {
			return this;
		}
		/// st \a iOdxlink with all references (map)
		public void Register(VOdxlink iOdxlinkToRegister) {
			VReferencableImplemenation.Register(this, iOdxlinkToRegister);
		}
		/// st \a iOdxlink with all references (map)
		public void DeRegister(VOdxlink iOdxlinkToRegister) {
			VReferencableImplemenation.DeRegister(this, iOdxlinkToRegister);
		}
		#endregion
		#region Member attribute variables			
		protected	VDataObjectPropLink	mDataObjectPropLink;
		protected VOdxlinkCollection mReferences;
		protected string             mId;
// GENERATED FROM ttOdxElement::memberdef_jobcontext
// GENERATED FROM ttOdxElement::memberdef_differentdocs
// GENERATED FROM ttOdxElement::memberdef_relation
// GENERATED FROM ttOdxElement::memberdef_independent
// GENERATED FROM ttOdxElement::memberdef_abstractsnrefcontext
// GENERATED FROM ttOdxElement::memberdef_semanticdata
// GENERATED FROM ttOdxElement::memberdef_applicabilityata
// GENERATED FROM ttOdxElement::memberdef_snrefcontext
		#endregion
	}
}
