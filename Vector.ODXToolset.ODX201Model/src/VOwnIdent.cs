namespace Vector.ODXToolset.ODX201Model
{
  using System;


  /// <summary>
  /// An own identification that can be the target of ODXLINK references and holds an optional ident
  /// value child.
  /// </summary>
  [System.SerializableAttribute]
  public class VOwnIdent : VQualified, IReferencable, IIdentIf
  {
    /// <summary>
    ///  Initializes all internal member collections in a controlled order.
    /// </summary>
    /// <param name="iOdxTagEnum"> Must be set to the ODX tag for which an instance shall be
    ///                             created.</param>
    public VOwnIdent(VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum) : base(iOdxElement)
    {
      SetOdxTag(iOdxTagEnum);
      SetRootElement(iOdxElement.GetRootElement());
      mReferences = new VOdxlinkCollection(this);
      mHasOid = false;
    }

    public VOwnIdent(VOwnIdent iRhs, VOdxElement iParent) : base(iRhs, iParent)
    {
      // The ID and OID are copied, but the reference list starts empty; links pointing at the
      // source stay with the source.
      this.mId = iRhs.GetId();
      mReferences = new VOdxlinkCollection(this);
      this.mHasOid = iRhs.HasOid();
      this.mOid = iRhs.GetOid();
      if (iRhs.HasIdentValue())
      {
        // The ident value is cloned with this element as parent, so the two trees never share a
        // child.
        VIdentValue identValue = iRhs.GetIdentValue().Clone(this);
        this.mIdentValue = identValue;
      }
    }

    public VOwnIdent Clone(VOdxElement iParent)
    {
      return new VOwnIdent(this, iParent);
    }

    public IIdentIf CloneIdentIf(VOdxElement iParent)
    {
      return this.Clone(iParent);
    }

    /// <summary>
    ///  Gets the value of the child element iIdentValue.
    /// </summary>
    /// <returns> the value of the child element VIdentValue </returns>
    public VIdentValue GetIdentValue()
    {
      return mIdentValue;
    }

    /// <summary>
    /// Sets the value of the child element iIdentValue.
    /// </summary>
    /// <param name="iIdentValue"> the value to set </param>
    public void SetIdentValue(VIdentValue iIdentValue)
    {
      // In edit mode the old value's ID entries are removed before it is replaced; passing null
      // removes the child.
      if ((mIdentValue != null) && (this.IsInEditMode == true))
      {
        mIdentValue.Accept(new IdRefMapRemover(this.GetRootElement()));
      }


      mIdentValue = iIdentValue;
      OnChanged();


      // The new value is registered only after it is stored, so link resolution sees it already
      // attached.
      if ((iIdentValue != null) && (this.IsInEditMode == true))
      {
        this.InvokeIdRefMapAdderAndLinkResolver(iIdentValue);
      }
    }

    /// <summary>
    ///  Returns whether an optional part is present or not.
    /// </summary>
    /// <returns> True if the optional part named "IdentValue" is present. </returns>
    public bool HasIdentValue()
    {
      return (mIdentValue != null);
    }

    /// <summary>
    ///  Provide a container for all - references - of this object.
    /// </summary>
    /// <returns> the container for all - references - of this object. </returns>
    public VOdxlinkCollection References()
    {
      return mReferences;
    }

    public string GetOid()
    {
      return mOid;
    }

    public void SetOid(string iOid)
    {
      // A null value also clears the presence flag, so it has the same effect as ResetOid.
      mHasOid = (iOid != null);
      mOid = iOid;
      OnChanged();
    }

    /// <summary>
    ///  Determins whether the optional attribute iOid is set or not.
    /// </summary>
    /// <returns> true if the optional attribute iOid is set, false if not.  </returns>
    public bool HasOid()
    {
      return mHasOid;
    }

    /// <summary>
    ///  Resets the optional attribute iOid.
    /// </summary>
    public void ResetOid()
    {
      // The stored OID stays in place; only the flag is cleared.
      mHasOid = false;

      OnChanged();
    }



    public string GetId()
    {
      return mId;
    }

    public void SetId(string iId)
    {
      string oldId = mId;
      mId = iId;

      OnChanged();

      // Called after the new ID is set and with the old ID, so lookups keyed on the old ID can be
      // updated.
      VReferencableImplemenation.IdHasChanged(this, oldId);
    }


    public override void Accept(VOdxElementVisitor visitor)
    {
      visitor.VisitOwnIdent(this);
    }

    #region IIdentIfChoice Members

    public bool IsExpectedIdent()
    {
      return false;
    }

    public VExpectedIdent GetAsExpectedIdent()
    {
      return null;
    }

    public bool IsOwnIdent()
    {
      return true;
    }

    public VOwnIdent GetAsOwnIdent()
    {
      return this;
    }

    #endregion


    // ################
    // public interface
    // ################
    public override bool HandleTag(VOdxTagEnum iTagEnum, VOdxElement iElement)
    {
      // Base tags are tried first; only the ident value tag is handled here.
      if (base.HandleTag(iTagEnum, iElement))
        return true;


      switch (iTagEnum)
      {
        case VOdxTagEnum.OT_IdentValue:
        {
          VIdentValue castElement = iElement as VIdentValue;
          if (castElement == null)
            return false;
          SetIdentValue(castElement);
        }
        break;

        default:
          return false;
      }
      return true;
    }

    #region IReferencable Members

    public VOdxElement GetOdxElement()
    {
      return this;
    }

    /// <summary>
    ///  Registers a VOdxlink with this object.
    /// </summary>
    /// <param name="iOdxlinkToRegister"> the VOdxlink to register with this object. </param>
    public void Register(VOdxlink iOdxlinkToRegister)
    {
      VReferencableImplemenation.Register(this, iOdxlinkToRegister);
    }

    /// <summary>
    ///  Deregisters a VOdxlink from this object.
    /// </summary>
    /// <param name="iOdxlinkToRegister"> the VOdxlink to deregister from this object. </param>
    public void DeRegister(VOdxlink iOdxlinkToRegister)
    {
      VReferencableImplemenation.DeRegister(this, iOdxlinkToRegister);
    }

    #endregion


    protected VIdentValue mIdentValue;

    protected VOdxlinkCollection mReferences;

    protected bool mHasOid;

    protected string mOid;

    protected string mId;
  }
}
