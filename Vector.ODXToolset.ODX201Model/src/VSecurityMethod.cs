/*
 * Stores a security method as a type attribute plus base member text. Both have plain setters that
 * raise OnChanged, and the base member is filled from parsed text by HandleString.
 */
namespace Vector.ODXToolset.ODX201Model
{
  [System.Serializable]
  public class VSecurityMethod : VOdxElement
  {
    #region Public

    // Constructors
    public VSecurityMethod(VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum)
      : base(iOdxElement)
    {
      SetOdxTag(iOdxTagEnum);
      SetRootElement(iOdxElement.GetRootElement());
      // endSessionSubElemType is the unset value; ResetType restores it.
      mType = VSessionSubElemType.endSessionSubElemType;
      mBaseMember = "";
    }

    public VSecurityMethod(VSecurityMethod iRhs, VOdxElement iParent)
      : base(iRhs, iParent)
    {
      mBaseMember = iRhs.GetBaseMember();
      // Inside this class GetType() resolves to the method declared below, which hides
      // object.GetType, so this copies the stored type attribute, not a runtime Type.
      mType = iRhs.GetType();
    }

    public new VSecurityMethod Clone(VOdxElement iParent)
    {
      return new VSecurityMethod(this, iParent);
    }

    // Access
    #region ATTRIBUTE TYPE

    public VSessionSubElemType GetType()
    {
      return mType;
    }
    public void SetType(VSessionSubElemType iType)
    {
      mType = iType;
      OnChanged();
    }
    public void ResetType()
    {
      mType = VSessionSubElemType.endSessionSubElemType;
      OnChanged();
    }

    #endregion ATTRIBUTE TYPE

    #region SECURITY_METHOD Access

    public string GetBaseMember()
    {
      return mBaseMember;
    }
    public void SetBaseMember(string iBaseMember)
    {
      mBaseMember = iBaseMember;
      OnChanged();
    }

    #endregion SECURITY_METHOD Access

    public override void Accept(VOdxElementVisitor visitor)
    {
      visitor.VisitSecurityMethod(this);
    }

    public override bool HandleTag(VOdxTagEnum iTagEnum, VOdxElement iElement)
    {
      // No child elements are accepted; returning false leaves every tag unhandled here.
      return false;
    }

    public override bool HandleString(VOdxTagEnum iTagEnum, string iValue)
    {
      switch (iTagEnum)
      {
        // Only the base member tag is taken, and its text replaces the current value.
        case VOdxTagEnum.OT_BaseMember:
          SetBaseMember(iValue);
          break;
        default:
          return false;
      }
      return true;
    }

    #endregion Public

    #region Protected

    protected VSessionSubElemType mType; // Attribute
    protected string mBaseMember;

    #endregion Protected
  }
}
