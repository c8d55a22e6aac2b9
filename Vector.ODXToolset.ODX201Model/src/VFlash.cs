/*
 * ODX category for flash content. It always owns two child collections, ECU memories and ECU
 * memory connectors, which are created empty with it and rebuilt from the source's collections
 * when copied. It handles no child tags beyond the base class and builds its own XPath segment
 * from its short name.
 */
namespace Vector.ODXToolset.ODX201Model
{
[System.Serializable()]
public class VFlash : VOdxCategory
{
	protected VEcuMemCollection mEcuMemCollection;
	protected VEcuMemConnectorCollection mEcuMemConnectorCollection;
	
	public VFlash(VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum)
		: base(iOdxElement)
	{
		SetOdxTag(iOdxTagEnum);
		SetRootElement(iOdxElement.GetRootElement());
		mEcuMemCollection = new VEcuMemCollection(this);
		mEcuMemConnectorCollection = new VEcuMemConnectorCollection(this);
	}
	
	/// <summary>
	/// Both collections are rebuilt from the source's collections with this category as their
	/// parent.
	/// </summary>
	public VFlash(VFlash iRhs,VOdxElement iParent) : 
		base(iRhs,iParent)
	{
		mEcuMemCollection = new VEcuMemCollection(iRhs.EcuMemCollection(),this);
		mEcuMemConnectorCollection = new VEcuMemConnectorCollection(iRhs.EcuMemConnectorCollection(),this);
	}
	
	public VFlash Clone(VOdxElement iParent)
	{
		return new VFlash(this, iParent);
	}

	public override VOdxCategory CloneOdxCategory(VOdxElement iParent)
	{
		return Clone(iParent);
	}
	
	public VEcuMemCollection EcuMemCollection()
	{
		return mEcuMemCollection;
	}
	
	/// <summary>
	/// The collections are never null here, so presence means holding at least one item.
	/// </summary>
	public bool HasEcuMemCollection()
	{
		return(mEcuMemCollection.Count() > 0);
	}
	
	public VEcuMemConnectorCollection EcuMemConnectorCollection()
	{
		return mEcuMemConnectorCollection;
	}

	public bool HasEcuMemConnectorCollection()
	{
		return(mEcuMemConnectorCollection.Count() > 0);
	}
	
	public override void Accept(VOdxCategoryVisitor visitor)
	{
		visitor.VisitFlash(this);
	}

	public override void Accept(VOdxElementVisitor visitor)
	{
		visitor.VisitFlash(this);
	}

	public override bool HandleTag(VOdxTagEnum iTagEnum, VOdxElement iElement)
	{
		if  (base.HandleTag(iTagEnum,iElement))
		{
			return true;
		}
		return false;
	}
	
	/// <summary>
	/// Appends this category's XML tag and a short-name predicate to the parent's path; for short
	/// name F1 the segment ends in [SHORT-NAME='F1']. index is cleared because the predicate
	/// already identifies this category.
	/// </summary>
	public override string GetInternalXPath(VOdxElement callerElement, ref string index, VXPathType type)
	{
		string result = "";
		result += this.GetPhysicalParent().GetInternalXPath(this, ref index,type);
		result += "/" + this.GetXmlTag();
		result += "[SHORT-NAME='";
		result += this.GetShortName();
		result += "']";
		index = "";
		return result;
	}
}

}
