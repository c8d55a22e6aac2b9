/*
 * Represents a special-data group with an optional caption and an ordered collection of nested SD
 * and SDG entries. The group is itself one of the SDG/SD choices, so groups can nest. In edit mode
 * the caption setter keeps the id-reference map in step. HandleTag lets the VSpecialData base
 * claim a tag first and only then routes captions and nested entries.
 */
using System;

namespace Vector.ODXToolset.ODX201Model
{
  [Serializable]
  public class VSdg : VSpecialData, ISdgSdChoice
  {
    protected VSdgCaption mSdgCaption;
    protected VSdgSdChoiceCollection mSdgSdChoiceCollection;

    public VSdg( VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum )
      : base( iOdxElement )
    {
      SetOdxTag( iOdxTagEnum );
      SetRootElement( iOdxElement.GetRootElement() );
      mSdgSdChoiceCollection = new VSdgSdChoiceCollection( this );
    }

    public VSdg( VSdg iRhs, VOdxElement iParent )
      : base( iRhs, iParent )
    {
      // The child collection is copied with this group as its parent, and the caption is cloned
      // only when present.
      mSdgSdChoiceCollection = new VSdgSdChoiceCollection( iRhs.SdgSdChoiceCollection(), this );
      if( iRhs.HasSdgCaption() )
      {
        VSdgCaption tmpa = ( VSdgCaption )iRhs.GetSdgCaption().Clone( this );
        mSdgCaption = tmpa;
      }
    }
    public VSdg Clone( VOdxElement iParent )
    {
      return new VSdg( this, iParent );
    }
    public override VSpecialData CloneSpecialData( VOdxElement iParent )
    {
      return Clone( iParent );
    }

    public ISdgSdChoice CloneSdgSdChoice( VOdxElement iParent )
    {
      return Clone( iParent );
    }

    public VSdgCaption GetSdgCaption()
    {
      return mSdgCaption;
    }

    /// <summary>
    /// In edit mode the old caption is unregistered before it is replaced, and the new one is
    /// registered and link-resolved after OnChanged. Passing null clears the caption.
    /// </summary>
    public void SetSdgCaption( VSdgCaption iSdgCaption )
    {
      if( mSdgCaption != null && IsInEditMode )
      {
        mSdgCaption.Accept( new IdRefMapRemover( GetRootElement() ) );
      }
      mSdgCaption = iSdgCaption;
      OnChanged();
      if( iSdgCaption != null && IsInEditMode )
      {
        InvokeIdRefMapAdderAndLinkResolver( iSdgCaption );
      }
    }

    public bool HasSdgCaption()
    {
      return !(mSdgCaption == null);
    }

    public VSdgSdChoiceCollection SdgSdChoiceCollection()
    {
      return mSdgSdChoiceCollection;
    }

    /// <summary>
    /// True only when at least one nested entry exists; the collection object itself is created in
    /// both constructors.
    /// </summary>
    public bool HasSdgSdChoiceCollection()
    {
      return mSdgSdChoiceCollection.Count() > 0;
    }
    public override void Accept( VSpecialDataVisitor visitor )
    {
      visitor.VisitSdg( this );
    }

    public override void Accept( VOdxElementVisitor visitor )
    {
      visitor.VisitSdg( this );
    }

    public bool IsSdg()
    {
      return true;
    }

    public VSdg GetAsSdg()
    {
      return this;
    }

    public bool IsSd()
    {
      return false;
    }

    public VSd GetAsSd()
    {
      return null;
    }
    /// <summary>
    /// Base handling wins. SD and SDG children both go into the choice collection in the order they
    /// arrive, and a type mismatch returns false.
    /// </summary>
    public override bool HandleTag( VOdxTagEnum iTagEnum, VOdxElement iElement )
    {
      if( base.HandleTag( iTagEnum, iElement ) ){ return true;}

      VOdxTagEnum lEnum = iTagEnum;
      switch( lEnum )
      {
        case VOdxTagEnum.OT_SdgCaption:
          VSdgCaption tmpa = iElement as VSdgCaption;
          if( tmpa == null ){ return false;}
          SetSdgCaption( tmpa );
          break;
        case VOdxTagEnum.OT_Sd:
        case VOdxTagEnum.OT_Sdg:
          ISdgSdChoice tmpb = iElement as ISdgSdChoice;
          if( tmpb == null ){ return false;}
          mSdgSdChoiceCollection.Add( tmpb );
          break;
        default:
          return false;
      }

      return true;
    }
  }
}
