/*
 * Models an encrypt-compress method element that holds a value type and a base member string,
 * filled either from parsing callbacks or through the setters, each of which fires OnChanged. It
 * accepts no child elements: HandleTag returns false for every tag, and HandleString accepts only
 * OT_BaseMember.
 */
using System;

namespace Vector.ODXToolset.ODX201Model
{
  /// <summary>
  /// This class support the ENCRYPT-COMPRESS-METHOD.
  /// </summary>
  [Serializable]
  public class VEncryptCompressMethod : VOdxElement
  {
    /// <summary>
    /// The last member marks the unset state; both the constructor and ResetType store it.
    /// </summary>
    public enum VEncryptCompressMethodType
    {
      EC_AUint32,
      EC_ABytefield,
      endEncryptCompressMethodType
    };

    public VEncryptCompressMethod(VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum) :
      base(iOdxElement)
    {
      SetOdxTag(iOdxTagEnum);
      SetRootElement(iOdxElement.GetRootElement());

      mType = VEncryptCompressMethodType.endEncryptCompressMethodType;
      // The base member starts as an empty string, not null.
      mBaseMember = "";
    }

    public VEncryptCompressMethod(VEncryptCompressMethod iRhs, VOdxElement iParent) :
      base(iRhs, iParent)
    {
      mBaseMember = iRhs.GetBaseMember();
      // This calls the class's own GetType, which hides object.GetType, so the enum value is what
      // gets copied.
      mType = iRhs.GetType();
    }

    public VEncryptCompressMethod Clone(VOdxElement iParent)
    {
      return new VEncryptCompressMethod(this, iParent);
    }

    /// <summary>
    /// This hides object.GetType, so a call made through an object-typed reference returns the
    /// runtime type instead of this enum.
    /// </summary>
    public VEncryptCompressMethodType GetType()
    {
      return mType;
    }

    /// <summary>
    /// Set item type.
    /// </summary>
    /// <param name="iType">The type to be set.</param>
    public void SetType(VEncryptCompressMethodType iType)
    {
      mType = iType;
      OnChanged();
    }

    /// <summary>
    /// Reset item type.
    /// </summary>
    public void ResetType()
    {
      mType = VEncryptCompressMethodType.endEncryptCompressMethodType;
      OnChanged();
    }

    public string GetBaseMember()
    {
      return mBaseMember;
    }

    /// <summary>
    /// Set VEncryptCompressMethod's BaseMember
    /// </summary>
    /// <param name="iBaseMember">The value to be set.</param>
    public void SetBaseMember(string iBaseMember)
    {
      mBaseMember = iBaseMember;
      OnChanged();
    }

    /// <see cref="VOdxElement.Accept"/>
    public override void Accept(VOdxElementVisitor visitor)
    {
      visitor.VisitEncryptCompressMethod(this);
    }

    /// <see cref="VOdxElement.HandleTag"/>
    public override bool HandleTag(VOdxTagEnum iTagEnum, VOdxElement iElement)
    {
      return false;
    }

    /// <see cref="VOdxElement.HandleString"/>
    public override bool HandleString(VOdxTagEnum iTagEnum, string iValue)
    {
      switch (iTagEnum)
      {
      case VOdxTagEnum.OT_BaseMember:
        {
          SetBaseMember(iValue);
          break;
        }
      default:
        // Any string tag other than OT_BaseMember returns false and leaves the element unchanged.
        return false;
      }
      return true;
    }

    protected VEncryptCompressMethodType mType;
    protected string mBaseMember;
  }
} // namespace Vector.ODXToolset.ODX201Model
