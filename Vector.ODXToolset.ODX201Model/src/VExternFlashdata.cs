/*
 * Flash data whose content is held in a data file: it adds one optional VDatafile child to
 * VFlashdata. The child is cloned on copy, set by the parser through HandleTag, and kept in step
 * with the root's id maps while in edit mode.
 */
namespace Vector.ODXToolset.ODX201Model
{
[System.Serializable()]
public class VExternFlashdata : VFlashdata
{
	protected VDatafile mDatafile;
	
	public VExternFlashdata(VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum)
		: base(iOdxElement)
	{
		SetOdxTag(iOdxTagEnum);
		SetRootElement(iOdxElement.GetRootElement());
	}
	
	/// <summary>
	/// The data file is cloned with this object as its parent only when the source has one;
	/// otherwise the field stays null.
	/// </summary>
	public VExternFlashdata(VExternFlashdata iRhs,VOdxElement iParent)
		:base(iRhs,iParent)
	{
		if (iRhs.HasDatafile()) 
		{
			VDatafile temp = iRhs.GetDatafile().Clone(this);
			mDatafile = temp;
		}
	}
	
	public VExternFlashdata Clone(VOdxElement iParent)
	{
		return new VExternFlashdata(this, iParent);
	}


	public override VFlashdata CloneFlashdata(VOdxElement iParent)
	{
		return Clone(iParent);
	}

    public VDatafile GetDatafile()
    {
        return mDatafile;
    }

    /// <summary>
    /// In edit mode, the old file's id entries are removed first. The field is then swapped and
    /// OnChanged raised, and in edit mode the new file's ids and links are registered last. Passing
    /// null just detaches the current file.
    /// </summary>
    public void SetDatafile(VDatafile iDatafile)
    {
        if (mDatafile != null)
        {
            if (IsInEditMode)
            {
                mDatafile.Accept(new IdRefMapRemover(GetRootElement()));
            }
        }
        mDatafile = iDatafile;
        OnChanged();

        if (iDatafile != null)
        {
            if (IsInEditMode)
            {
                InvokeIdRefMapAdderAndLinkResolver(iDatafile);
            }
        }
    }
    
    public bool HasDatafile()
    {
        return (mDatafile != null);
    }

	public override void Accept(VFlashdataVisitor visitor)
	{
		visitor.VisitExternFlashdata(this);
	}

	public override void Accept(VOdxElementVisitor visitor)
	{
		visitor.VisitExternFlashdata(this);
	}

	/// <summary>
	/// Base-class tags are tried first. OT_Datafile is accepted only when the element really is a
	/// VDatafile.
	/// </summary>
	public override bool HandleTag(VOdxTagEnum iTagEnum, VOdxElement iElement)
	{
		if  (base.HandleTag(iTagEnum,iElement))
		{
			return true;
		}
		switch (iTagEnum)
		{
			case VOdxTagEnum.OT_Datafile:
			{
				VDatafile vetemp = iElement as VDatafile;
				if (vetemp == null) 
				{
					return false;
				}
				SetDatafile(vetemp);
				break;
			}
			default:
			{
				return false;
			}
		}
		return true;
	}
}

}
