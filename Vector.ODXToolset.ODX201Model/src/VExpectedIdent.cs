
/*
 * Represents one expected identification in the ODX model: a qualified element with an id, an
 * optional OID and a collection of ident values, which other elements can reference through links.
 * Id changes and link registration are delegated to VReferencableImplemenation, and each setter
 * calls OnChanged. Through IIdentIf it reports itself as the expected kind and never as an own
 * ident.
 */
namespace Vector.ODXToolset.ODX201Model
{
[System.Serializable()]
public class VExpectedIdent : VQualified, IReferencable, IIdentIf
{
	/// <summary>
	/// Links that point at this element, maintained through Register and DeRegister.
	/// </summary>
	protected VOdxlinkCollection mReferences;
	protected VIdentValueCollection mIdentValueCollection;
	protected bool mHasOid;
	protected string mOid;
	protected string mId;

	public VExpectedIdent(VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum)
		: base(iOdxElement)
	{
		SetOdxTag(iOdxTagEnum);
		SetRootElement(iOdxElement.GetRootElement());
		mReferences = new VOdxlinkCollection (this);
		mIdentValueCollection = new VIdentValueCollection(this);
		mHasOid = false;
	}
	
	/// <summary>
	/// Copy under a new parent. The id, the OID state and cloned ident values are carried over, but
	/// the reference list starts empty because links are not copied.
	/// </summary>
	public VExpectedIdent(VExpectedIdent iRhs,VOdxElement iParent):base(iRhs,iParent)
	{
		mIdentValueCollection = new VIdentValueCollection(iRhs.IdentValueCollection(),this);
		mId = iRhs.GetId();
		mReferences = new VOdxlinkCollection(this);
		mHasOid = iRhs.HasOid();
		mOid = iRhs.GetOid();
	}
	
	public VExpectedIdent Clone(VOdxElement iParent)
	{
		return new VExpectedIdent(this, iParent);
	}
	
	public IIdentIf CloneIdentIf(VOdxElement iParent)
	{
		return Clone(iParent);
	}
	
	public VOdxlinkCollection References()
	{
		return mReferences;
	}
	
	public VIdentValueCollection IdentValueCollection()
	{
		return mIdentValueCollection;
	}

	public string GetOid()
	{
		return mOid;
	}

	/// <summary>
	/// A null OID clears the HasOid flag; any other value sets it.
	/// </summary>
	public void SetOid(string iOid)
	{
		mHasOid = iOid != null;
		mOid = iOid;
		OnChanged();
	}

	public bool HasOid()
	{
		return mHasOid;
	}
	
	/// <summary>
	/// Only the flag is cleared; GetOid still returns the last stored string.
	/// </summary>
	public void ResetOid()
	{
		mHasOid = false;
		OnChanged();
	}
	
	public string GetId()
	{
		return mId;
	}
	
	/// <summary>
	/// The previous id is kept so that VReferencableImplemenation can be told which id was
	/// replaced, after the change notification.
	/// </summary>
	public void SetId(string iId)
	{
		string oldId = mId;
		mId = iId;
		OnChanged();
		VReferencableImplemenation.IdHasChanged(this, oldId);
	}
	
	public override void Accept(VOdxElementVisitor visitor)
	{
		visitor.VisitExpectedIdent(this);
	}
	
    public bool IsExpectedIdent()
    {
        return true;
    }

    public VExpectedIdent GetAsExpectedIdent()
    {
        return this;
    }

    public bool IsOwnIdent()
    {
        return false;
    }

    public VOwnIdent GetAsOwnIdent()
    {
        return null;
    }

	/// <summary>
	/// Accepts only the tags the base class handles; there are no child tags of its own.
	/// </summary>
	public override bool HandleTag(VOdxTagEnum iTagEnum, VOdxElement iElement)
	{
		if  (base.HandleTag(iTagEnum,iElement))
		{
			return true;
		}
		return false;
	}

    #region IReferencable Members

    public VOdxElement GetOdxElement()
    {
        return this;
    }

    public void Register(VOdxlink iOdxlinkToRegister)
    {
        VReferencableImplemenation.Register(this, iOdxlinkToRegister);
    }

    public void DeRegister(VOdxlink iOdxlinkToRegister)
    {
        VReferencableImplemenation.DeRegister(this, iOdxlinkToRegister);
    }

    #endregion
}

}
