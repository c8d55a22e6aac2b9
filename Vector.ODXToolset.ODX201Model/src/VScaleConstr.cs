/*
 * Models a scale constraint with an optional short label, description, lower limit and upper
 * limit, plus a validity value. In edit mode the limit setters keep the root's id-reference map in
 * step by unregistering the old limit and registering the new one, while the label and description
 * setters only raise OnChanged. HandleTag routes parsed children to these setters by tag. The copy
 * constructor deep-clones each child that is present, with the copy as its parent.
 */
using System;

namespace Vector.ODXToolset.ODX201Model
{
  [Serializable]
  public class VScaleConstr : VOdxElement
  {
    public enum VValidType
    {
      VT_Valid,
      VT_NotValid,
      VT_NotDefined,
      VT_NotAvailable,
      endValidType
    }

    protected VDescription mDesc;
    protected VLimit mUpperLimit;
    protected VLimit mLowerLimit;
    protected VText mShortLabel;
    /// <summary>
    /// endValidType serves as the unset value: the constructor and ResetValidity assign it.
    /// </summary>
    protected VValidType mValidity;

    public VScaleConstr( VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum )
      : base( iOdxElement )
    {
      SetOdxTag( iOdxTagEnum );
      SetRootElement( iOdxElement.GetRootElement() );
      mValidity = VValidType.endValidType;
    }

    /// <summary>
    /// Validity is copied by value. Each optional child is cloned only when present, so children
    /// that are absent stay null in the copy.
    /// </summary>
    public VScaleConstr( VScaleConstr iRhs, VOdxElement iParent )
      : base( iRhs, iParent )
    {
      mValidity = iRhs.GetValidity();
      if( iRhs.HasShortLabel() )
      {
        VText tmpa = ( VText )iRhs.GetShortLabel().Clone( this );
        mShortLabel = tmpa;
      }
      if( iRhs.HasDesc() )
      {
        VDescription tmpb = ( VDescription )iRhs.GetDesc().Clone( this );
        mDesc = tmpb;
      }
      if( iRhs.HasLowerLimit() )
      {
        VLimit tmpc = ( VLimit )iRhs.GetLowerLimit().Clone( this );
        mLowerLimit = tmpc;
      }
      if( iRhs.HasUpperLimit() )
      {
        VLimit tmpd = ( VLimit )iRhs.GetUpperLimit().Clone( this );
        mUpperLimit = tmpd;
      }
    }

    public VScaleConstr Clone( VOdxElement iParent )
    {
      return new VScaleConstr( this, iParent );
    }
    public VDescription GetDesc()
    {
      return mDesc;
    }

    public void SetDesc( VDescription iDesc )
    {
      mDesc = iDesc;
      OnChanged();
    }

    public bool HasDesc()
    {
      return !(mDesc == null);
    }

    public VLimit GetUpperLimit()
    {
      return mUpperLimit;
    }

    /// <summary>
    /// The steps run in order: the outgoing limit is unregistered while it is still held, then the
    /// field is replaced and OnChanged raised, and only then is the new limit added to the map and
    /// its links resolved. Outside edit mode only the field and the change event are touched.
    /// Passing null clears the limit.
    /// </summary>
    public void SetUpperLimit( VLimit iUpperLimit )
    {
      if( mUpperLimit != null && IsInEditMode )
      {
        mUpperLimit.Accept( new IdRefMapRemover( GetRootElement() ) );
      }
      mUpperLimit = iUpperLimit;
      OnChanged();
      if( iUpperLimit != null && IsInEditMode )
      {
        InvokeIdRefMapAdderAndLinkResolver( iUpperLimit );
      }
    }

    public bool HasUpperLimit()
    {
      return !(mUpperLimit == null);
    }

    public VLimit GetLowerLimit()
    {
      return mLowerLimit;
    }

    /// <summary>
    /// Same sequence as SetUpperLimit, applied to the lower limit.
    /// </summary>
    public void SetLowerLimit( VLimit iLowerLimit )
    {
      if( mLowerLimit != null && IsInEditMode )
      {
        mLowerLimit.Accept( new IdRefMapRemover( GetRootElement() ) );
      }
      mLowerLimit = iLowerLimit;
      OnChanged();
      if( iLowerLimit != null && IsInEditMode )
      {
        InvokeIdRefMapAdderAndLinkResolver( iLowerLimit );
      }
    }

    public bool HasLowerLimit()
    {
      return !(mLowerLimit == null);
    }

    public VText GetShortLabel()
    {
      return mShortLabel;
    }

    public void SetShortLabel( VText iShortLabel )
    {
      mShortLabel = iShortLabel;
      OnChanged();
    }

    public bool HasShortLabel()
    {
      return !(mShortLabel == null);
    }
    public VValidType GetValidity()
    {
      return mValidity;
    }

    public void SetValidity( VValidType iValidity )
    {
      mValidity = iValidity;
      OnChanged();
    }

    /// <summary>
    /// Returns validity to the unset value endValidType rather than to any defined state.
    /// </summary>
    public void ResetValidity()
    {
      mValidity = VValidType.endValidType; 
      OnChanged();
    }

    public override void Accept( VOdxElementVisitor visitor )
    {
      visitor.VisitScaleConstr( this );
    }

    /// <summary>
    /// Each case casts the element to the type that its setter takes. A type mismatch returns false
    /// without changing anything, as does an unknown tag. Because the setters run here, edit-mode
    /// map updates also apply to limits that come from parsing.
    /// </summary>
    public override bool HandleTag( VOdxTagEnum iTagEnum, VOdxElement iElement )
    {
      VOdxTagEnum lEnum = iTagEnum;
      switch( lEnum )
      {
        case VOdxTagEnum.OT_ShortLabel:
          VText tmpa = iElement as VText;
          if( tmpa == null ){ return false;}
          SetShortLabel( tmpa );
          break;
        case VOdxTagEnum.OT_Desc:
          VDescription tmpb = iElement as VDescription;
          if( tmpb == null ){ return false;}
          SetDesc( tmpb );
          break;
        case VOdxTagEnum.OT_LowerLimit:
          VLimit tmpc = iElement as VLimit;
          if( tmpc == null ){ return false;}
          SetLowerLimit( tmpc );
          break;
        case VOdxTagEnum.OT_UpperLimit:
          VLimit tmpd = iElement as VLimit;
          if( tmpd == null ){ return false;}
          SetUpperLimit( tmpd );
          break;
        default:
          return false;
      }

      return true;
    }
  }
}
