namespace Vector.ODXToolset.ODX201Model
{

using System;

/// <summary>
/// A case with optional lower and upper limits and an optional structure link; each part may be
/// null.
/// </summary>
[Serializable]
public class VCase : VQualified
{
	//constructor
	public VCase(VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum) : base(iOdxElement)
	{
		SetOdxTag(iOdxTagEnum);
		SetRootElement(iOdxElement.GetRootElement());
	}
	public VCase(VCase iRhs, VOdxElement iParent) : base(iRhs, iParent)
	{
		if (iRhs.HasStructureRef())
		{
			// Each part is cloned with this case as parent so the copy owns its own limit and link
			// objects.
			VStructureLink tElement = iRhs.GetStructureRef().Clone(this);
			mStructureRef = tElement;
		}
		if (iRhs.HasLowerLimit())
		{
			VLimit tElement = iRhs.GetLowerLimit().Clone(this);
			mLowerLimit = tElement;
		}
		if (iRhs.HasUpperLimit())
		{
			VLimit tElement = iRhs.GetUpperLimit().Clone(this);
			mUpperLimit = tElement;
		}
	}
	/// <summary>
	/// Copy the object (deep copy)
	/// </summary>
	public VCase Clone(VOdxElement iParent)
	{
		return new VCase(this, iParent);
	}

	//UpperLimit
	/// <summary>
	/// Get the value of the UpperLimit field
	/// </summary>
	public VLimit GetUpperLimit()
	{
		return (VLimit)(mUpperLimit);
	}
	/// <summary>
	/// Set the value of the UpperLimit field
	/// </summary>
	public void SetUpperLimit(VLimit iUpperLimit)
	{
		// The old limit is removed from the registry before being replaced so no stale entries
		// remain in edit mode.
		if (mUpperLimit != null && this.IsInEditMode)
		{
			mUpperLimit.Accept(new IdRefMapRemover(GetRootElement()));
		}
		mUpperLimit = iUpperLimit;
		OnChanged();
		// The new limit is registered only after the field holds it; null just clears the field.
		if (iUpperLimit != null && this.IsInEditMode)
		{
			InvokeIdRefMapAdderAndLinkResolver(iUpperLimit);
		}
	}
	/// <summary>
	/// Check if the element has an UpperLimit
	/// </summary>
	public Boolean HasUpperLimit()
	{
		return mUpperLimit != null;
	}

	//LowerLimit
	/// <summary>
	/// Get the value of the LowerLimit field
	/// </summary>
	public VLimit GetLowerLimit()
	{
		return (VLimit)(mLowerLimit);
	}
	/// <summary>
	/// Set the value of the LowerLimit field
	/// </summary>
	public void SetLowerLimit(VLimit iLowerLimit)
	{
		if (mLowerLimit != null && this.IsInEditMode)
		{
			mLowerLimit.Accept(new IdRefMapRemover(GetRootElement()));
		}
		mLowerLimit = iLowerLimit;
		OnChanged();
		if (iLowerLimit != null && this.IsInEditMode)
		{
			InvokeIdRefMapAdderAndLinkResolver(iLowerLimit);
		}
	}
	/// <summary>
	/// Check if the element has an LowerLimit
	/// </summary>
	public Boolean HasLowerLimit()
	{
		return mLowerLimit != null;
	}

	//StructureRef
	/// <summary>
	/// Get the value of the StructureRef field
	/// </summary>
	public VStructureLink GetStructureRef()
	{
		return (VStructureLink)(mStructureRef);
	}
	/// <summary>
	/// Set the value of the StructureRef field
	/// </summary>
	public void SetStructureRef(VStructureLink iStructureRef)
	{
		// Before the structure link is replaced, the incoming link it had added to the target
		// structure is removed, so the target no longer lists this case.
		if (mStructureRef != null && mStructureRef.HasLink() && mStructureRef.GetLink().IsOdxlink())
		{	// delete backlink from structure
			VOdxlink tOdxlink = mStructureRef.GetLink().GetAsOdxlink();
			if (mStructureRef.GetLink().GetAsOdxlink().HasReferencable())
			{
				IReferencable struc = mStructureRef.GetLink().GetAsOdxlink().GetReferencable();
				struc.References().Remove(tOdxlink);
			}
		}
		// Unlike the limit setters, the new link is not registered here, even in edit mode.
		mStructureRef = iStructureRef;
		OnChanged();
	}
	/// <summary>
	/// Check if the element has an StructureRef
	/// </summary>
	public Boolean HasStructureRef()
	{
		return mStructureRef != null;
	}

	//Visitor-Pattern
	/// <summary>
	/// Implement the visitor pattern
	/// </summary>
	public override void Accept(VOdxElementVisitor visitor)
	{
		
		visitor.VisitCase(this);
	}

	//Handlers
	/// <summary>
	/// Implement the ODX handler
	/// </summary>
	public override Boolean HandleTag(VOdxTagEnum iTagEnum, VOdxElement iElement)
	{
		// Tags known to the base class, such as the name parts, are handled there first.
		if (base.HandleTag(iTagEnum, iElement))
		{
			return true;
		}
		
		switch(iTagEnum)
		{
			case VOdxTagEnum.OT_StructureRef:
				{
					VStructureLink tStructureLink = iElement as VStructureLink;
					if (tStructureLink == null)
					{
						return false;
					}
					this.SetStructureRef(tStructureLink);
					
					break;
				}
			case VOdxTagEnum.OT_LowerLimit:
				{
					VLimit tLimit = iElement as VLimit;
					if (tLimit == null)
					{
						return false;
					}
					this.SetLowerLimit(tLimit);
					
					break;
				}
			case VOdxTagEnum.OT_UpperLimit:
				{
					VLimit tLimit = iElement as VLimit;
					if (tLimit == null)
					{
						return false;
					}
					this.SetUpperLimit(tLimit);
					
					break;
				}
			default:
				return false;
		}
		return true;
	}
	
	protected Vector.ODXToolset.ODX201Model.VLimit mUpperLimit;

	protected Vector.ODXToolset.ODX201Model.VLimit mLowerLimit;

	protected Vector.ODXToolset.ODX201Model.VStructureLink mStructureRef;
}

}
