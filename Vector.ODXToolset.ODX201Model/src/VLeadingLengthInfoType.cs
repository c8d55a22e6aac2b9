namespace Vector.ODXToolset.ODX201Model
{
// GENERATOR COMMENT:
// [outer::BaseTypeTag=OT_LeadingLengthInfoType]
// [outer::childs=
// [y_attribute]]
// [equals 140]
// [BaseType [15]="DiagCodedTypeBasetype"]
// [PosInBase 0 0]
	[System.Serializable]
	public class VLeadingLengthInfoType : VDiagCodedType
	{
// GENERATED FROM ttOdxElement::member_initializers2
		#region Constructor
		public VLeadingLengthInfoType(VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum) : base(iOdxElement) {
// GENERATOR COMMENT:
// [MSC_COPY_PAGE] [member_initializers_base]		
			// Default Constructor of ttOdxElement::member_initializers2
			
// GENERATOR COMMENT:
// [MSC_COPY_PAGE] [member_constructors_NON_HIRARCHICAL]
		SetOdxTag(iOdxTagEnum);		
		SetRootElement(iOdxElement.GetRootElement());
		}
		
		/// \brief Copy constructor
		/// \param iRhs element to copy from
		/// \param iParent reference to parent element
		public VLeadingLengthInfoType( VLeadingLengthInfoType iRhs, VOdxElement iParent) : base(iRhs, iParent) {
			// The bit length is copied as an unsigned value; 0 is the value when none was parsed.
			this.mBitLength = iRhs.GetBitLength();
		}
// GENERATED FROM ttOdxElement::member_initializers3
		#endregion	
		#region Member functions			
		#region Clone methods
		/// \brief Clone method
		/// \param iParent reference to parent element
		public VLeadingLengthInfoType Clone(VOdxElement iParent) 
			{
				return new VLeadingLengthInfoType(this, iParent) ;
			}
		public override VDiagCodedType CloneDiagCodedType (VOdxElement iParent)
			{
				return Clone(iParent);
			}
// GENERATED FROM ttOdxElement::member_functions2
		#endregion
		#region Member functions for attribute mBitLength
		/// \brief Returns the value of the field <b> mBitLength </b>.
		/// \brief This element is describing a 'PARAM-LENGTH-INFO-TYPE' according to [19732 ODX spec. v.2.0.1] f.2.22.
		public uint GetBitLength() {
			return mBitLength;
		}
		
		/// \brief Sets the value of the field <b> mBitLength </b>.
		/// \brief @param iBitLength new value
		public void SetBitLength( uint iBitLength) {
			this.mBitLength = iBitLength;
			OnChanged();
		}
		#endregion
	
		#region Member functions for visitor pattern
		public override void Accept(VDiagCodedTypeVisitor visitor)
		{
			visitor.VisitLeadingLengthInfoType(this);
		}
		/// <summary>
		/// Both visitor kinds dispatch to the same named method, so coded-type and element
		/// traversals treat this type alike.
		/// </summary>
		public override void Accept(VOdxElementVisitor visitor)
		{
			visitor.VisitLeadingLengthInfoType(this);
		}
		#endregion

		#region Element handling functions

		/// tag content handling function(s)	
		public override bool HandleTag(VOdxTagEnum iTagEnum, VOdxElement iElement) 
		{
			if (base.HandleTag(iTagEnum, iElement)) return true;
			return false;
		}
		#endregion
		#region unsigned int content handling functions
		/// unsigned int handling function(s) for a tag with the name \a iTagEnum
		public override bool HandleUInt(VOdxTagEnum iTagEnum, uint iValue) 
		{
		if (base.HandleUInt(iTagEnum,iValue)) return true;
			switch (iTagEnum)
			{
			// IS-01 [15]=DiagCodedTypeBasetype
			// IS-02 [140]=
			case VOdxTagEnum.OT_BitLength:
				this.SetBitLength(iValue);
				break;
			default: return false;
			}
			return true;
		}
		#endregion
		#endregion
		#region Member attribute variables			
		protected uint             mBitLength;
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
