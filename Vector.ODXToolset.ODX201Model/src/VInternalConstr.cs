namespace Vector.ODXToolset.ODX201Model
{
// GENERATOR COMMENT:
// [outer::childs=
// link:childs [<<>>mUpperLimit] [0..1]
// link:childs [<<>>mLowerLimit] [0..1]
// collection [<<>>mScaleConstrCollection] [<<>>SCALE-CONSTR] [0..n]]
// [BaseType [8]="odxelement"
// BaseType [8]="odxelement"
// BaseType [8]="odxelement"]
// [PosInBase 0 0]
// [PosInBase 1 0]
// [PosInBase 2 0]
	[System.Serializable]
	public class VInternalConstr : VOdxElement
	{
// GENERATED FROM ttOdxElement::member_initializers2
		#region Constructor
		public VInternalConstr(VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum) : base(iOdxElement) {
// GENERATOR COMMENT:
// [MSC_COPY_PAGE] [member_initializers_base]		
			// Default Constructor of ttOdxElement::member_initializers2
			
// GENERATOR COMMENT:
// [MSC_COPY_PAGE] [member_constructors_NON_HIRARCHICAL]
		SetOdxTag(iOdxTagEnum);		
		SetRootElement(iOdxElement.GetRootElement());
		// The collection is always created, so ScaleConstrCollection never returns null.
		mScaleConstrCollection = new VScaleConstrCollection(this);
		}
		
		/// \brief Copy constructor
		/// \param iRhs element to copy from
		/// \param iParent reference to parent element
		public VInternalConstr( VInternalConstr iRhs, VOdxElement iParent) : base(iRhs, iParent) {
			// Scale constraints are deep-copied into a new collection owned by this element.
			mScaleConstrCollection = new VScaleConstrCollection(iRhs.ScaleConstrCollection(), this);
			// copy all attributes 
			if (iRhs.HasLowerLimit()) 
			{
				VLimit lOdxlink = iRhs.GetLowerLimit().Clone(this);	// returns an null reference if source==0
				this.mLowerLimit = lOdxlink;
			}
			if (iRhs.HasUpperLimit()) 
			{
				VLimit lOdxlink = iRhs.GetUpperLimit().Clone(this);	// returns an null reference if source==0
				this.mUpperLimit = lOdxlink;
			}
		}
// GENERATED FROM ttOdxElement::member_initializers3
		#endregion	
		#region Member functions			
		#region Clone methods
		/// \brief Clone method
		/// \param iParent reference to parent element
		public VInternalConstr Clone(VOdxElement iParent) 
			{
				return new VInternalConstr(this, iParent) ;
			}
// GENERATED FROM ttOdxElement::member_functions2
		#endregion
		#region Member functions for attribute mUpperLimit
		/// \brief Returns the value of the field <b> mUpperLimit </b>.
		/// \brief The value of the Property must be lower or equal to the Upper Limit. 19732:&nbsp;4.3.2.4&nbsp;(0030).
		public VLimit GetUpperLimit() {
			return mUpperLimit;
		}
		
		/// \brief Sets the value of the field <b> mUpperLimit </b>.
		/// \brief @param iUpperLimit new value
		public void SetUpperLimit(VLimit iUpperLimit) {
			if (mUpperLimit != null)
			{
			    // In edit mode the old limit's IDs are removed from the root's map before it is
			    // replaced.
			    if (IsInEditMode) 
			    {
				    mUpperLimit.Accept(new IdRefMapRemover(GetRootElement()));
				}
			}
				mUpperLimit=iUpperLimit;
			OnChanged();
			// The new limit is registered after the change notification, so listeners see the new
			// limit before its IDs are in the map.
			if (iUpperLimit != null)
			    if (IsInEditMode) 
			    {
                InvokeIdRefMapAdderAndLinkResolver(iUpperLimit);
					}
		}
		
		/// \brief Returns true if the field <b> mUpperLimit </b> has a valid object assigned, otherwise returns false.
		public bool HasUpperLimit() {
			return mUpperLimit != null;
		}

		#endregion
	
		#region Member functions for attribute mLowerLimit
		/// \brief Returns the value of the field <b> mLowerLimit </b>.
		/// \brief The value of the Property must be grater or equal to the Lower Limit. 19732:&nbsp;4.3.2.4&nbsp;(0029).
		public VLimit GetLowerLimit() {
			return mLowerLimit;
		}
		
		/// \brief Sets the value of the field <b> mLowerLimit </b>.
		/// \brief @param iLowerLimit new value
		public void SetLowerLimit(VLimit iLowerLimit) {
			if (mLowerLimit != null)
			{
			    if (IsInEditMode) 
			    {
				    mLowerLimit.Accept(new IdRefMapRemover(GetRootElement()));
				}
			}
				mLowerLimit=iLowerLimit;
			OnChanged();
			// The new limit is registered after the change notification, so listeners see the new
			// limit before its IDs are in the map.
			if (iLowerLimit != null)
			    if (IsInEditMode) 
			    {
                InvokeIdRefMapAdderAndLinkResolver(iLowerLimit);
					}
		}
		
		/// \brief Returns true if the field <b> mLowerLimit </b> has a valid object assigned, otherwise returns false.
		public bool HasLowerLimit() {
			return mLowerLimit != null;
		}
		#endregion
	
		#region Member functions for attribute mScaleConstrCollection
		/// \brief Returns the value of the field <b> mScaleConstrCollection </b>.
		public	VScaleConstrCollection  ScaleConstrCollection() {
			return mScaleConstrCollection;
		}
		
		/// \brief Returns true if the field <b> mScaleConstrCollection </b> contains elements, otherwise returns false.
		/// \brief @return true if mScaleConstrCollection contains elements, otherwise false
		public bool HasScaleConstrCollection() {
			// This tests for elements, not for presence; the collection itself always exists.
			return mScaleConstrCollection.Count() > 0;
		}
		#endregion
		#region Member functions for visitor pattern
		public override void Accept(VOdxElementVisitor visitor)
		{
			visitor.VisitInternalConstr(this);
		}
		#endregion
// GENERATED FROM ttOdxElement::odxelement_common_decl_for_container
// GENERATOR COMMENT:
// [MSC_COPY_PAGE] [od.handletag_handlestring_zmember_functions] [outer::childs=
// link:childs [<<>>mUpperLimit] [0..1]
// link:childs [<<>>mLowerLimit] [0..1]
// collection [<<>>mScaleConstrCollection] [<<>>SCALE-CONSTR] [0..n]]
// [BaseType [8]="odxelement"]
// [containerMemberHasDoctype [8]="odxelement"]
// [containerMemberHasDoctype [8]="odxelement"]
// [containerMemberHasDoctype [8]="odxelement"]
		public override bool HandleTag(VOdxTagEnum iTagEnum, VOdxElement iElement)
		{
			switch (iTagEnum)
			{
			case VOdxTagEnum.OT_LowerLimit:
				{
					var lowerLimit = iElement as VLimit;
					if (lowerLimit == null)	return false;
					this.SetLowerLimit(lowerLimit);	
				}
				break;
			case VOdxTagEnum.OT_UpperLimit:
				{
					var upperLimit = iElement as VLimit;
					if (upperLimit == null)	return false;
					this.SetUpperLimit(upperLimit);	
				}
				break;
			default: return false;
			}
			return true;
		}
		#endregion
		#region Member attribute variables			
		protected	VLimit	mUpperLimit;
		protected	VLimit	mLowerLimit;
		protected	VScaleConstrCollection	mScaleConstrCollection;
// GENERATED FROM ttOdxElement::memberdef_jobcontext
// GENERATED FROM ttOdxElement::memberdef_differentdocs
// GENERATED FROM ttOdxElement::memberdef_relation
// GENERATED FROM ttOdxElement::memberdef_independent
// GENERATED FROM ttOdxElement::memberdef_abstractsnrefcontext
// GENERATED FROM ttOdxElement::memberdef_semanticdata
// GENERATED FROM ttOdxElement::memberdef_applicabilitydata
// GENERATED FROM ttOdxElement::memberdef_snrefcontext
// GENERATED FROM ttOdxElement::odxelement_common_member_variables
// GENERATED FROM ttOdxElement::body_variant
		#endregion

	}
}
