/*
 * Models a security entry with four optional children: security method, firmware signature,
 * firmware checksum and validity, each absent while its field is null. The four setters follow one
 * order. In edit mode the old child leaves the root's ID map, then the field is replaced and
 * OnChanged is raised. Finally a non-null new child is registered and its links resolved.
 * HandleTag routes parsed children to these setters by tag, and the copy constructor clones
 * whichever children exist.
 */
namespace Vector.ODXToolset.ODX201Model
{
  [System.Serializable]
  public class VSecurity : VOdxElement
  {
    #region Public

    // Constructors
    public VSecurity(VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum)
      : base(iOdxElement)
    {
      // The tag comes from the caller, so the same class serves whichever tag iOdxTagEnum names.
      SetOdxTag(iOdxTagEnum);
      SetRootElement(iOdxElement.GetRootElement());
    }

    public VSecurity(VSecurity iRhs, VOdxElement iParent)
      : base(iRhs, iParent)
    {
      // Each present child is cloned with this instance as parent and stored straight into its
      // field, so the copy does no ID map work and raises no OnChanged.
      if (iRhs.HasSecurityMethod())
      {
        VSecurityMethod securityMethod
          = iRhs.GetSecurityMethod().Clone(this);
        mSecurityMethod = securityMethod;
      }
      
      if (iRhs.HasFwSignature())
      {
        VFwSignature fwSignature
          = iRhs.GetFwSignature().Clone(this);
        mFwSignature = fwSignature;
      }
      
      if (iRhs.HasFwChecksum())
      {
        VFwChecksum fwChecksum
          = iRhs.GetFwChecksum().Clone(this);
        mFwChecksum = fwChecksum;
      }
      
      if (iRhs.HasValidityFor())
      {
        VValidityFor validityFor
          = iRhs.GetValidityFor().Clone(this);
        mValidityFor = validityFor;
      }
    }

    public new VSecurity Clone(VOdxElement iParent)
    {
      return new VSecurity(this, iParent);
    }

    // Access
    #region FW_CHECKSUM Access

    public VFwChecksum GetFwChecksum()
    {
      return mFwChecksum;
    }
    public void SetFwChecksum(VFwChecksum iFwChecksum)
    {
      // The old child is unregistered before the field is overwritten, while it can still be
      // reached. Outside edit mode the map is not touched.
      if (mFwChecksum != null && IsInEditMode)
      {
        mFwChecksum.Accept(new IdRefMapRemover(GetRootElement()));
      }
      mFwChecksum = iFwChecksum;
      // OnChanged is raised even when null is passed to clear the child, and it fires before the
      // new child is registered.
      OnChanged();
      if (iFwChecksum != null && IsInEditMode)
      {
        InvokeIdRefMapAdderAndLinkResolver(iFwChecksum);
      }
    }
    public bool HasFwChecksum()
    {
      // Presence is read from the field alone; there is no separate flag.
      return !(null == mFwChecksum);
    }

    #endregion FW_CHECKSUM Access

    #region FW_SIGNATURE Access

    public VFwSignature GetFwSignature()
    {
      return mFwSignature;
    }
    public void SetFwSignature(VFwSignature iFwSignature)
    {
      if (mFwSignature != null && IsInEditMode)
      {
        mFwSignature.Accept(new IdRefMapRemover(GetRootElement()));
      }
      mFwSignature = iFwSignature;
      OnChanged();
      if (iFwSignature != null && IsInEditMode)
      {
        InvokeIdRefMapAdderAndLinkResolver(iFwSignature);
      }
    }
    public bool HasFwSignature()
    {
      return !(null == mFwSignature);
    }

    #endregion FW_SIGNATURE Access

    #region SECURITY_METHOD Access

    public VSecurityMethod GetSecurityMethod()
    {
      return mSecurityMethod;
    }
    public void SetSecurityMethod(VSecurityMethod iSecurityMethod)
    {
      if (mSecurityMethod != null && IsInEditMode)
      {
        mSecurityMethod.Accept(new IdRefMapRemover(GetRootElement()));
      }
      mSecurityMethod = iSecurityMethod;
      OnChanged();
      if (iSecurityMethod != null && IsInEditMode)
      {
        InvokeIdRefMapAdderAndLinkResolver(iSecurityMethod);
      }
    }
    public bool HasSecurityMethod()
    {
      return !(null == mSecurityMethod);
    }

    #endregion SECURITY_METHOD Access

    #region VALIDITY_FOR Access

    public VValidityFor GetValidityFor()
    {
      return mValidityFor;
    }
    public void SetValidityFor(VValidityFor iValidityFor)
    {
      if (mValidityFor != null && IsInEditMode)
      {
        mValidityFor.Accept(new IdRefMapRemover(GetRootElement()));
      }
      mValidityFor = iValidityFor;
      OnChanged();
      if (iValidityFor != null && IsInEditMode)
      {
        InvokeIdRefMapAdderAndLinkResolver(iValidityFor);
      }
    }

    public bool HasValidityFor()
    {
      return !(null == mValidityFor);
    }

    public override void Accept(VOdxElementVisitor visitor)
    {
      visitor.VisitSecurity(this);
    }

    #endregion VALIDITY_FOR Access

    public override bool HandleTag(VOdxTagEnum iTagEnum, VOdxElement iElement)
    {
      // Each case first checks the element's class and returns false, changing nothing, if it does
      // not match; unknown tags also return false.
      switch (iTagEnum)
      {
        case VOdxTagEnum.OT_SecurityMethod:
          {
            VSecurityMethod element = iElement as VSecurityMethod;
            if (element == null)
            {
              return false;
            }
            // Going through the setter gives parsed children the same ID map handling as edits
            // when edit mode is on.
            SetSecurityMethod(element);
            break;
          }
        case VOdxTagEnum.OT_FwSignature:
          {
            VFwSignature element = iElement as VFwSignature;
            if (element == null)
            {
              return false;
            }
            SetFwSignature(element);
            break;
          }
        case VOdxTagEnum.OT_FwChecksum:
          {
            VFwChecksum element = iElement as VFwChecksum;
            if (element == null)
            {
              return false;
            }
            SetFwChecksum(element);
            break;
          }
        case VOdxTagEnum.OT_ValidityFor:
          {
            VValidityFor element = iElement as VValidityFor;
            if (element == null)
            {
              return false;
            }
            SetValidityFor(element);
            break;
          }
        default:
          return false;
      }
      return true;
    }

    #endregion Public

    #region Protected

    /// <summary>
    /// Null means the child is absent; the Has methods test exactly this.
    /// </summary>
    protected VFwChecksum mFwChecksum;
    protected VFwSignature mFwSignature;
    protected VSecurityMethod mSecurityMethod;
    protected VValidityFor mValidityFor;

    #endregion Protected
  }
}
