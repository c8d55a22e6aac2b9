/*
 * Holds one special-data entry with optional TI and SI strings and a base-member string, and
 * reports itself as the SD side of the SDG/SD choice. Each optional string has its own Has flag:
 * the setter sets the flag when the value is not null, and the matching Reset method clears it.
 * Parsing supplies only string values, and HandleTag accepts no child elements.
 */
using System;

namespace Vector.ODXToolset.ODX201Model
{
  [Serializable]
  public class VSd : VOdxElement, ISdgSdChoice
  {
    protected bool mHasTi;
    protected string mTi;
    protected string mBaseMember;
    protected bool mHasSi;
    protected string mSi;
    public VSd( VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum )
      : base( iOdxElement )
    {
      SetOdxTag( iOdxTagEnum );
      SetRootElement( iOdxElement.GetRootElement() );
      mHasTi = false;
      mHasSi = false;
      mBaseMember = "";
    }

    /// <summary>
    /// Strings and flags are copied directly rather than through the setters, so the copy raises no
    /// change events.
    /// </summary>
    public VSd( VSd iRhs, VOdxElement iParent )
      : base( iRhs, iParent )
    {
      mBaseMember = iRhs.GetBaseMember();
      mHasSi = iRhs.HasSi();
      mSi = iRhs.GetSi();
      mHasTi = iRhs.HasTi();
      mTi = iRhs.GetTi();
    }

    public VSd Clone( VOdxElement iParent )
    {
      return new VSd( this, iParent );
    }

    public ISdgSdChoice CloneSdgSdChoice( VOdxElement iParent )
    {
      return Clone( iParent );
    }

    public string GetTi()
    {
      return mTi;
    }

    public void SetTi( string iTi )
    {
      mHasTi = iTi != null;
      mTi = iTi;
      OnChanged();
    }

    public bool HasTi()
    {
      return mHasTi;
    }

    /// <summary>
    /// Clears only the flag; the stored string stays, and GetTi still returns it.
    /// </summary>
    public void ResetTi()
    {
      mHasTi = false;
      OnChanged();
    }
    public string GetBaseMember()
    {
      return mBaseMember;
    }

    public void SetBaseMember( string iBaseMember )
    {
      mBaseMember = iBaseMember.ToValidXmlString();
      OnChanged();
    }
    public string GetSi()
    {
      return mSi;
    }

    public void SetSi( string iSi )
    {
      mHasSi = iSi != null;
      mSi = iSi;
      OnChanged();
    }

    public bool HasSi()
    {
      return mHasSi;
    }

    public void ResetSi()
    {
      mHasSi = false;
      OnChanged();
    }
    public override void Accept( VOdxElementVisitor visitor )
    {
      visitor.VisitSd( this );
    }

    /// <summary>
    /// The four choice methods let callers test the kind and get a typed reference without casting.
    /// Because this is an SD, GetAsSdg gives null.
    /// </summary>
    public bool IsSdg()
    {
      return false;
    }

    public VSdg GetAsSdg()
    {
      return null;
    }

    public bool IsSd()
    {
      return true;
    }

    public VSd GetAsSd()
    {
      return this;
    }
    public override bool HandleTag( VOdxTagEnum iTagEnum, VOdxElement iElement )
    {
      return false;
    }

    /// <summary>
    /// Only the base-member tag is handled, through SetBaseMember, which cleans the value; every
    /// other tag returns false.
    /// </summary>
    public override bool HandleString( VOdxTagEnum iTagEnum, string iValue )
    {
      VOdxTagEnum lEnum = iTagEnum;
      switch( lEnum )
      {
        case VOdxTagEnum.OT_BaseMember:
          SetBaseMember( iValue );
          break;
        default:
          return false;
      }
      return true;
    }
  }
}
