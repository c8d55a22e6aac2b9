namespace Vector.ODXToolset.ODX201Model
{
  using System;
  using System.Collections.Generic;


  /// <summary>
  /// An output parameter that can be the target of ODXLINK references; Semantic and Oid keep
  /// separate presence flags beside their values.
  /// </summary>
  [System.SerializableAttribute]
  public class VOutputParam : VQualified, IReferencable, IOutParamIf
  {
    /// <summary>
    ///  Initializes all internal member collections in a controlled order.
    /// </summary>
    /// <param name="iOdxTagEnum"> Must be set to the ODX tag for which an instance shall be
    ///                             created.</param>
    public VOutputParam(VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum) : base(iOdxElement)
    {
      SetOdxTag(iOdxTagEnum);
      SetRootElement(iOdxElement.GetRootElement());
      mReferences = new VOdxlinkCollection(this);
      mHasSemantic = false;
      mHasOid = false;
    }

    public VOutputParam(VOutputParam iRhs, VOdxElement iParent) : base(iRhs, iParent)
    {
      // The copy keeps the same ID but starts with an empty reference list, because links to the
      // source are not moved to the clone.
      this.mId = iRhs.GetId();
      mReferences = new VOdxlinkCollection(this);
      this.mHasOid = iRhs.HasOid();
      this.mOid = iRhs.GetOid();
      this.mHasSemantic = iRhs.HasSemantic();
      this.mSemantic = iRhs.GetSemantic();
      // The DOP reference is cloned with this element as parent, which keeps the two trees apart.
      if (iRhs.HasDopBaseRef())
      {
        VDopBaseLink dopBaseRef = iRhs.GetDopBaseRef().Clone(this);
        this.mDopBaseRef = dopBaseRef;
      }
    }

    public VOutputParam Clone(VOdxElement iParent)
    {
      return new VOutputParam(this, iParent);
    }

    public IOutParamIf CloneOutParamIf(VOdxElement iParent)
    {
      return this.Clone(iParent);
    }

    public VDopBaseLink GetDopBaseRef()
    {
      return mDopBaseRef;
    }

    /// <summary>
    /// Only an ODXLINK registered with a target is deregistered; a null argument clears the
    /// reference after that.
    /// </summary>
    public void SetDopBaseRef(VDopBaseLink iDopBaseRef)
    {
      // Deregister from Target
      if (this.mDopBaseRef != null
        && this.mDopBaseRef.HasLink()
        && this.mDopBaseRef.GetLink().IsOdxlink())
      {
        VOdxlink rLink = this.mDopBaseRef.GetLink().GetAsOdxlink();
        if (this.mDopBaseRef.GetLink().GetAsOdxlink().HasReferencable())
        {
          IReferencable referencable = this.mDopBaseRef.GetLink().GetAsOdxlink().GetReferencable();
          referencable.References().Remove(rLink);
        }
      }

      mDopBaseRef = iDopBaseRef;
      OnChanged();
    }

    /// <summary>
    ///  Returns whether an optional part is present or not.
    /// </summary>
    /// <returns> True if the optional part named "DOP_BASE_REF" is present. </returns>
    public bool HasDopBaseRef()
    {
      return (mDopBaseRef != null);
    }



    /// <summary>
    ///  Provide a container for all - references - of this object.
    /// </summary>
    /// <returns> the container for all - references - of this object. </returns>
    public VOdxlinkCollection References()
    {
      return mReferences;
    }



    public string GetSemantic()
    {
      return mSemantic;
    }

    public void SetSemantic(string iSemantic)
    {
      // A null value also clears the presence flag, so SetSemantic(null) has the same effect as
      // ResetSemantic.
      mHasSemantic = (iSemantic != null);
      mSemantic = iSemantic;
      OnChanged();
    }

    /// <summary>
    ///  Determins whether the optional attribute iSemantic is set or not.
    /// </summary>
    /// <returns> true if the optional attribute iSemantic is set, false if not.  </returns>
    public bool HasSemantic()
    {
      return mHasSemantic;
    }

    /// <summary>
    ///  Resets the optional attribute iSemantic.
    /// </summary>
    public void ResetSemantic()
    {
      // Only the flag is cleared; GetSemantic still returns the old string after a reset.
      mHasSemantic = false;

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

      // Runs after the new ID is stored and the change is announced, and is given the old ID so
      // that ID-keyed lookups can be moved from the old key to the new one.
      VReferencableImplemenation.IdHasChanged(this, oldId);
    }



    public string GetOid()
    {
      return mOid;
    }

    public void SetOid(string iOid)
    {
      // Passing null is the same as ResetOid.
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
      // The stored OID stays in place, and GetOid still returns it; only HasOid changes.
      mHasOid = false;

      OnChanged();
    }







    public override void Accept(VOdxElementVisitor visitor)
    {
      visitor.VisitOutputParam(this);
    }

    #region IOutputParameterChoice Members

    public bool IsOutputParam()
    {
      return true;
    }

    public VOutputParam GetAsOutputParam()
    {
      return this;
    }

    public bool IsValue()
    {
      return false;
    }

    public VValue GetAsValue()
    {
      return null;
    }


    public override bool HandleTag(VOdxTagEnum iTagEnum, VOdxElement iElement)
    {
      // Tags of the qualified base element, such as names, are handled first; only a tag the base
      // refuses reaches the switch.
      if (base.HandleTag(iTagEnum, iElement))
        return true;


      switch (iTagEnum)
      {
        case VOdxTagEnum.OT_DopBaseRef:
        {
          VDopBaseLink castElement = iElement as VDopBaseLink;
          // A matching tag with the wrong element type is refused rather than raising an
          // exception.
          if (castElement == null)
            return false;
          SetDopBaseRef(castElement);
        }
        break;

        default:
          return false;
      }
      return true;
    }
    #endregion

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


    protected VDopBaseLink mDopBaseRef;

    protected VOdxlinkCollection mReferences;

    protected bool mHasSemantic;

    protected bool mHasOid;

    protected string mSemantic;

    protected string mId;

    protected string mOid;
  }
}
