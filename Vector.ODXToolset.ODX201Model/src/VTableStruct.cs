using System;

namespace Vector.ODXToolset.ODX201Model
{
	#region VTableStruct
	/// <summary>
	///	Implements the ODX element type VTableStruct describing the XML schema element 'TABLE-STRUCT'.
	/// </summary>
	/// <remarks>
	/// <para>
	/// Defined in VTableStruct.xsd
	/// </para>
	/// </remarks>
	
	[Serializable()]
	public class VTableStruct : VPositionableParam
	{	
		#region members
		/// <summary>
		/// VTableKeyLink
		/// points to TableKey instance which acts as row key.
		/// </summary>
		protected VTableKeyLink mTableKeyRef;

		#endregion		
		
		#region public methods
		/// <summary>
		/// Creates a TABLE-STRUCT parameter with the given tag; it has no table key reference until
		/// one is set.
		/// </summary>
		public VTableStruct(VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum)
			: base(iOdxElement)
		{			
			SetOdxTag(iOdxTagEnum);			
			SetRootElement(iOdxElement.GetRootElement());
		}

		/// <summary>
		/// Copy constructor.
		/// </summary>
		/// <param name="iRhs">VTableStruct object to copy</param>
		public VTableStruct( VTableStruct iRhs, VOdxElement iParent )
			: base(iRhs, iParent)
		{
			if (iRhs.HasTableKeyRef())
			{
				// The key link is cloned with this parameter as its parent, so the copy and iRhs
				// do not share it.
				VTableKeyLink iTableKeyRef = iRhs.GetTableKeyRef().Clone(this);
				mTableKeyRef = iTableKeyRef;
			}
		}

		public VTableStruct Clone(VOdxElement iParent)
		{
			return new VTableStruct(this, iParent);
		}

		/// <summary>
		/// Lets this parameter be cloned through the common VParam interface.
		/// </summary>
		public override VParam CloneParam(VOdxElement iParent)
		{
			return Clone(iParent);
		}

		#region mTableKeyRef member
		/// <summary>
		/// Returns the VTableKeyLink member
		/// </summary>
		public VTableKeyLink GetTableKeyRef()
		{
			return mTableKeyRef;
		}

		/// <summary>
		/// Sets the tablekeyref member.
		/// </summary>
		/// <param name="iTableKeyRef">the tablekeyref.</param>
		public void SetTableKeyRef(VTableKeyLink iTableKeyRef)
		{
            // #2841 - remove reference before overwriting TableKeyRef
		    if (mTableKeyRef != null && 
		        mTableKeyRef.HasLink() && 
		        mTableKeyRef.GetLink().IsOdxlink())
		    {
		        // The old key link is taken out of its target's reference list before being
		        // replaced, so the target does not list a stale back-reference.
		        var lLink = mTableKeyRef.GetLink().GetAsOdxlink();
		        if (mTableKeyRef.GetLink().GetAsOdxlink().HasReferencable())
		        {
		            var lRef = mTableKeyRef.GetLink().GetAsOdxlink().GetReferencable();
		            lRef.References().Remove(lLink);
		        }
		    }
		    // A null argument clears the key reference.
		    mTableKeyRef = iTableKeyRef;
			OnChanged();
		}

		/// <summary>
		/// Checks for is assigned.
		/// </summary>
		/// <returns>True if mTableKeyRef has been set, False otherwise</returns>
		public bool HasTableKeyRef()
		{
			return mTableKeyRef != null;
		}
		#endregion

		#endregion		

		#region VOdxElement overrides
		/// <summary>
		/// Accepts visitor object of type VParamVisitor.
		/// </summary>
		public override void Accept(VParamVisitor visitor)
		{
			visitor.VisitTableStruct(this);
		}

		public override void Accept(VOdxElementVisitor visitor)
		{
			visitor.VisitTableStruct(this);
		}

		/// <summary>
		/// Passes values to all child elements.
		/// </summary>
		/// <param name="iTagEnum">defines the type of iElement</param>
		/// <param name="iElement">an object that will be casted to its new type within ot the functions</param>
		public override bool HandleTag(VOdxTagEnum iTagEnum, VOdxElement iElement)
		{
			// Base-class tags come first; only unhandled tags fall through to TABLE-KEY-REF.
			if (base.HandleTag(iTagEnum, iElement)) return true;

			switch(iTagEnum)
			{
				case VOdxTagEnum.OT_TableKeyRef:
					{
						VTableKeyLink tableKeyRef = iElement as VTableKeyLink;
						if ( tableKeyRef == null ) return false;
						SetTableKeyRef(tableKeyRef);
						break;
					}
					
				default:
					// this element does not handle the following element
					return false;
			}			
			return true;
		}

		#endregion
	}
	#endregion
}
