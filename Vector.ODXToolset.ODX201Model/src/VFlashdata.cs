/*
 * Abstract base for flash data: a referencable qualified element with an id, an optional OID and
 * two optional children, a data format and an encrypt-compress method. Both setters keep the
 * root's id maps consistent in edit mode. They remove the old child's entries, swap the field and
 * raise OnChanged, then register the new child's ids and links. HandleTag fills both children from
 * parsed tags after the base class has had its turn. Subclasses supply cloning and the flash-data
 * visitor entry.
 */
namespace Vector.ODXToolset.ODX201Model
{
[System.Serializable()]
public abstract class VFlashdata : VQualified, IReferencable
{
	/// <summary>
	/// Optional child, null when absent, as HasDataformat reports.
	/// </summary>
	protected VDataformat mDataformat;
	protected VEncryptCompressMethod mEncryptCompressMethod;
	protected VOdxlinkCollection mReferences;
	protected bool mHasOid;
	protected string mOid;
	protected string mId;

	public abstract VFlashdata CloneFlashdata(VOdxElement iParent);

	public abstract void Accept(VFlashdataVisitor visitor);
	
	public VFlashdata(VOdxElement iOdxElement)
	: base(iOdxElement)
	{
		SetRootElement(iOdxElement.GetRootElement());
		// Links that point at this element, maintained through Register and DeRegister.
		mReferences = new VOdxlinkCollection (this);
		mHasOid = false;
	}
	
	/// <summary>
	/// Copy under a new parent. The id and the OID state are copied but links are not. Each
	/// optional child is cloned with this object as its parent, and only when the source has it.
	/// </summary>
	public VFlashdata(VFlashdata iRhs,VOdxElement iParent)
	: base(iRhs,iParent)
	{
		mId = iRhs.GetId();
		mReferences = new VOdxlinkCollection(this);
		mHasOid = iRhs.HasOid();
		mOid = iRhs.GetOid();
		if (iRhs.HasDataformat()) 
		{
			VDataformat temp = iRhs.GetDataformat().Clone(this);
			mDataformat = temp;
		}
		if (iRhs.HasEncryptCompressMethod()) 
		{
			VEncryptCompressMethod temp = iRhs.GetEncryptCompressMethod().Clone(this);
			mEncryptCompressMethod = temp;
		}
	}

    public VDataformat GetDataformat()
    {
        return mDataformat;
    }

    /// <summary>
    /// Order matters: old entries are removed while the old child is still held, then the field is
    /// swapped and OnChanged raised, then the new child's ids are added. Passing null detaches.
    /// </summary>
    public void SetDataformat(VDataformat iDataformat)
    {
        if (mDataformat != null)
        {
            if (IsInEditMode)
            {
                mDataformat.Accept(new IdRefMapRemover(GetRootElement()));
            }
        }
        mDataformat = iDataformat;
        OnChanged();

        if (iDataformat != null)
        {
            if (IsInEditMode)
            {
                InvokeIdRefMapAdderAndLinkResolver(iDataformat);
            }
        }
    }
    
    public bool HasDataformat()
    {
        return (mDataformat != null);
    }

    public VEncryptCompressMethod GetEncryptCompressMethod()
    {
        return mEncryptCompressMethod;
    }

    /// <summary>
    /// Same order as SetDataformat: remove the old child's id entries, swap and notify, then
    /// register the new child; edit mode only for the id steps.
    /// </summary>
    public void SetEncryptCompressMethod(VEncryptCompressMethod iEncryptCompressMethod)
    {
        if (mEncryptCompressMethod != null)
        {
            if (IsInEditMode)
            {
                mEncryptCompressMethod.Accept(new IdRefMapRemover(GetRootElement()));
            }
        }
        mEncryptCompressMethod = iEncryptCompressMethod;
        OnChanged();

        if (iEncryptCompressMethod != null)
        {
            if (IsInEditMode)
            {
                InvokeIdRefMapAdderAndLinkResolver(iEncryptCompressMethod);
            }
        }
    }

    public bool HasEncryptCompressMethod()
    {
        return (mEncryptCompressMethod != null);
    }

	public VOdxlinkCollection References()
	{
		return mReferences;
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
	/// The old id is passed to VReferencableImplemenation after the change notification, so it can
	/// tell which id was replaced.
	/// </summary>
	public void SetId(string iId)
	{
		string oldId = mId;
		mId = iId;
		OnChanged();
		VReferencableImplemenation.IdHasChanged(this, oldId);
	}
	
	/// <summary>
	/// Returns true when the base class handles the tag, or when the tag is OT_Dataformat or
	/// OT_EncryptCompressMethod with an element of the matching type. A matching tag with the wrong
	/// element type returns false.
	/// </summary>
	public override bool HandleTag(VOdxTagEnum iTagEnum, VOdxElement iElement)
	{
		if  (base.HandleTag(iTagEnum,iElement))
		{
			return true;
		}
		switch (iTagEnum)
		{
			case VOdxTagEnum.OT_Dataformat:
			{
				VDataformat vetemp = iElement as VDataformat;
				if (vetemp == null) 
				{
					return false;
				}
				SetDataformat(vetemp);
				break;
			}
			case VOdxTagEnum.OT_EncryptCompressMethod:
			{
				VEncryptCompressMethod vetemp = iElement as VEncryptCompressMethod;
				if (vetemp == null) 
				{
					return false;
				}
				SetEncryptCompressMethod(vetemp);
				break;
			}
			default:
			{
				return false;
			}
		}
		return true;
	}
	
	/// <summary>
	/// Every flash-data subclass reports FLASHDATA as its XML tag unless it overrides this.
	/// </summary>
	public override string GetXmlTag()
	{
		return "FLASHDATA";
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
