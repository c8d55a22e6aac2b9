namespace Vector.ODXToolset.ODX201Model
{

using System;

/// <summary>
/// Result part of a checksum, holding a type value and a base member string.
/// </summary>
[Serializable]
public class VChecksumResult : VOdxElement
{
	//constructor
	public VChecksumResult(VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum) : base(iOdxElement)
	{
		SetOdxTag(iOdxTagEnum);
		SetRootElement(iOdxElement.GetRootElement());
		
		
		
		// endSessionSubElemType is the default type, and ResetType restores it.
		mType = VSessionSubElemType.endSessionSubElemType;
		mBaseMember = "";
	}
	public VChecksumResult(VChecksumResult iRhs, VOdxElement iParent) : base(iRhs, iParent)
	{
		
		mBaseMember = iRhs.GetBaseMember();
		// This GetType is the class's own method that hides object.GetType and returns the stored
		// enum.
		mType = iRhs.GetType();
	}
	/// <summary>
	/// Copy the object (deep copy)
	/// </summary>
	public VChecksumResult Clone(VOdxElement iParent)
	{
		return new VChecksumResult(this, iParent);
	}

	//Type
	/// <summary>
	/// Get the value of the Type field
	/// </summary>
	public new VSessionSubElemType GetType()
	{
		return (VSessionSubElemType)(mType);
	}
	/// <summary>
	/// Set the value of the Type field
	/// </summary>
	public void SetType(VSessionSubElemType iType)
	{
		mType = iType;
		OnChanged();
	}
	/// <summary>
	/// Reset the value of the Type field
	/// </summary>
	public void ResetType()
	{
		mType = VSessionSubElemType.endSessionSubElemType;
		OnChanged();
	}

	//BaseMember
	/// <summary>
	/// Get the value of the BaseMember field
	/// </summary>
	public String GetBaseMember()
	{
		return (String)(mBaseMember);
	}
	/// <summary>
	/// Set the value of the BaseMember field
	/// </summary>
	public void SetBaseMember(String iBaseMember)
	{
		mBaseMember = iBaseMember;
		OnChanged();
	}

	//Visitor-Pattern
	/// <summary>
	/// Implement the visitor pattern
	/// </summary>
	public override void Accept(VOdxElementVisitor visitor)
	{
		
		visitor.VisitChecksumResult(this);
	}

	//Handlers
	/// <summary>
	/// Implement the ODX handler
	/// </summary>
	public override Boolean HandleTag(VOdxTagEnum iTagEnum, VOdxElement iElement)
	{
		// This element takes no child elements; every tag is refused.
		return false;
	}
	
	
	public override Boolean HandleString(VOdxTagEnum iTagEnum, String iValue)
	{
		
		// The base class is not asked first; only the base member string is accepted here.
		switch(iTagEnum)
		{
			case VOdxTagEnum.OT_BaseMember:
				{
					this.SetBaseMember(iValue);
					break;
				}
			default:
				return false;
		}
		return true;
	}
	
	
	protected VSessionSubElemType mType;

	protected String mBaseMember;

}

}
