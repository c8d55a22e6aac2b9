namespace Vector.ODXToolset.ODX201Model
{
// GENERATOR COMMENT:
// [outer::BaseTypeTag=OT_InternFlashdata]
// [outer::childs=
// [y_attribute]]
// [equals 240]
// [BaseType [14]="GenArgBasetype"]
// [PosInBase -1 -1]
	[System.Serializable]
	public class VInternFlashdata : VFlashdata
	{
// GENERATED FROM ttOdxElement::member_initializers2
		#region Constructor
		public VInternFlashdata(VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum) : base(iOdxElement) {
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
		public VInternFlashdata( VInternFlashdata iRhs, VOdxElement iParent) : base(iRhs, iParent) {
			// Strings are immutable, so sharing the flash data string with the source is enough
			// for a copy.
			this.mData = iRhs.GetData();
		}
// GENERATED FROM ttOdxElement::member_initializers3
		#endregion	
		#region Member functions			
		#region Clone methods
		/// \brief Clone method
		/// \param iParent reference to parent element
		public VInternFlashdata Clone(VOdxElement iParent) 
			{
				return new VInternFlashdata(this, iParent) ;
			}
		public override VFlashdata CloneFlashdata (VOdxElement iParent)
			{
				return Clone(iParent);
			}
// GENERATED FROM ttOdxElement::member_functions2
		#endregion
		#region Member functions for attribute mData
		/// \brief Returns the value of the field <b> mData </b>.
		/// \brief Flash data
		public string GetData() {
			return mData;
		}
		
		/// \brief Sets the value of the field <b> mData </b>.
		/// \brief @param iData new value
		public void SetData( string iData) {
			this.mData = iData;
			OnChanged();
		}
		#endregion
	
		#region Member functions for visitor pattern
		public override void Accept(VFlashdataVisitor visitor)
		{
			visitor.VisitInternFlashdata(this);
		}
		/// <summary>
		/// Both visitor kinds dispatch to the same named method, so flash-data and element
		/// traversals treat this type alike.
		/// </summary>
		public override void Accept(VOdxElementVisitor visitor)
		{
			visitor.VisitInternFlashdata(this);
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
		#region String content handling functions
		/// String handling function(s) for a tag with the name \a iTagEnum
		public override bool HandleString(VOdxTagEnum iTagEnum, string iValue) 
		{
		if (base.HandleString(iTagEnum,iValue)) return true;
			switch (iTagEnum)
			{
			// IS-01 [14]=GenArgBasetype
			// IS-02 [240]=
			case VOdxTagEnum.OT_Data:
				this.SetData(iValue);
				break;
			default: return false;
			}
			return true;
		}
		#endregion
		#endregion
		#region Member attribute variables			
		protected string             mData;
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
