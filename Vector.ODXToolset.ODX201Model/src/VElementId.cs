using System;

namespace Vector.ODXToolset.ODX201Model
{
  /// <summary>
  /// Id class stores the IDs.
  /// </summary>
  [Serializable]
  public class VElementId : VOdxElement
  {
    public VElementId(VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum) :
      base(iOdxElement)
    {
      SetOdxTag(iOdxTagEnum);
      SetRootElement(iOdxElement.GetRootElement());
    }

    /// <summary>
    /// The short name is copied as is. The long name and description are cloned with this element
    /// as their parent, and only when they are present.
    /// </summary>
    public VElementId(VElementId iRhs, VOdxElement iParent) :
      base(iRhs, iParent)
    {
      mShortName = iRhs.GetShortName();
      if (iRhs.HasLongName()) { VText lCopy = iRhs.GetLongName().Clone(this); mLongName = lCopy; }
      if (iRhs.HasDesc()) { VDescription lCopy = iRhs.GetDesc().Clone(this); mDesc = lCopy; }
    }

    public VElementId Clone(VOdxElement iParent)
    {
      return new VElementId(this, iParent);
    }

    public VDescription GetDesc()
    {
      return mDesc;
    }

    /// <summary>
    /// Sets the description.
    /// </summary>
    /// <param name="iDesc">The description to be set.</param>
    public void SetDesc(VDescription iDesc)
    {
      // The setter takes null, which makes HasDesc return false.
      mDesc = iDesc;
      OnChanged();
    }

    /// <summary>
    /// Checks if the VElementID has Description or not.
    /// </summary>
    /// <returns>true if item has Description; otherwise false.</returns>
    public bool HasDesc()
    {
      return mDesc != null;
    }

    public VText GetLongName()
    {
      return mLongName;
    }

    /// <summary>
    /// Sets the Long Name.
    /// </summary>
    /// <param name="iLongName">The Long Name to be set.</param>
    public void SetLongName(VText iLongName)
    {
      // The setter takes null, which makes HasLongName return false.
      mLongName = iLongName;
      OnChanged();
    }

    /// <summary>
    /// Checks if the VElementID has Long Name or not.
    /// </summary>
    /// <returns>true if item has Long Name; otherwise false.</returns>
    public bool HasLongName()
    {
      return mLongName != null;
    }

    public string GetShortName()
    {
      return mShortName;
    }

    /// <summary>
    /// Sets the Short Name.
    /// </summary>
    /// <param name="iShortName">The Short Name to be set.</param>
    public void SetShortName(string iShortName)
    {
      mShortName = iShortName;
      OnChanged();
    }

    /// <see cref="VOdxElement.Accept"/>
    public override void Accept(VOdxElementVisitor visitor)
    {
      visitor.VisitElementId(this);
    }

    /// <see cref="VOdxElement.HandleTag"/>
    public override bool HandleTag(VOdxTagEnum iTagEnum, VOdxElement iElement)
    {
      // A child is accepted only when the tag and the element's runtime type agree. If they do
      // not, false is returned and nothing is set.
      switch (iTagEnum)
      {
      case VOdxTagEnum.OT_Desc:
        {
          VDescription lCheckedPtr = iElement as VDescription;
          if (lCheckedPtr == null) return false;

          SetDesc(lCheckedPtr);
          break;
        }

      case VOdxTagEnum.OT_LongName:
        {
          VText lCheckedPtr = iElement as VText;
          if (lCheckedPtr == null) return false;

          SetLongName(lCheckedPtr);
          break;
        }

      default:
        return false;
      }

      return true;
    }

    /// <see cref="VOdxElement.HandleString"/>
    public override bool HandleString(VOdxTagEnum iTagEnum, string iValue)
    {
      switch (iTagEnum)
      {
      // The short name comes in through HandleString, not HandleTag, because it is plain text.
      case VOdxTagEnum.OT_ShortName:
        {
          SetShortName(iValue);
          break;
        }
      default:
        return false;
      }

      return true;
    }

    protected VDescription mDesc;
    protected VText mLongName;
    protected string mShortName;
  }
} // namespace Vector.ODXToolset.ODX201Model
