/*
 * Models a named SDG caption that can be referenced, with an ID, an optional OID and a collection
 * of the links that point to it. Link registration and ID changes are handed to
 * VReferencableImplemenation.
 */
using System;

namespace Vector.ODXToolset.ODX201Model
{
  [Serializable]
  public class VSdgCaption : VQualified, IReferencable
  {
    protected VOdxlinkCollection mReferences;
    protected bool mHasOid;
    protected string mOid;
    protected string mId;
    public VSdgCaption( VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum )
      : base( iOdxElement )
    {
      SetOdxTag( iOdxTagEnum );
      SetRootElement( iOdxElement.GetRootElement() );
      mReferences = new VOdxlinkCollection( this );
      mHasOid = false;
    }

    /// <summary>
    /// ID and OID are copied, but the link collection starts empty, so links to the original are
    /// not carried over to the copy.
    /// </summary>
    public VSdgCaption( VSdgCaption iRhs, VOdxElement iParent )
      : base( iRhs, iParent )
    {
      mId = iRhs.GetId();
      mReferences = new VOdxlinkCollection( this );
      mHasOid = iRhs.HasOid();
      mOid = iRhs.GetOid();
    }

    public VSdgCaption Clone( VOdxElement iParent )
    {
      return new VSdgCaption( this, iParent );
    }
    public VOdxlinkCollection References()
    {
      return mReferences;
    }
    public string GetOid()
    {
      return mOid;
    }

    public void SetOid( string iOid )
    {
      mHasOid = iOid != null;
      mOid = iOid;
      OnChanged();
    }

    public bool HasOid()
    {
      return mHasOid;
    }

    public void ResetOid()
    {
      mHasOid = false;
      OnChanged();
    }
    public string GetId()
    {
      return mId;
    }

    /// <summary>
    /// The old ID is captured before the assignment and passed to IdHasChanged after OnChanged, so
    /// the helper gets both the old value and the element that now holds the new one.
    /// </summary>
    public void SetId( string iId )
    {
      string lOldId = mId;
      mId = iId;
      OnChanged();
      VReferencableImplemenation.IdHasChanged( this, lOldId );
    }
    public override void Accept( VOdxElementVisitor visitor )
    {
      visitor.VisitSdgCaption( this );
    }
    /// <summary>
    /// Handles no child tags of its own; only tags that the VQualified base accepts are taken.
    /// </summary>
    public override bool HandleTag( VOdxTagEnum iTagEnum, VOdxElement iElement )
    {
      if( base.HandleTag( iTagEnum, iElement ) ){ return true;}
      return false;
    }

    public VOdxElement GetOdxElement()
    {
      return this;
    }

    public void Register( VOdxlink iOdxlinkToRegister )
    {
      VReferencableImplemenation.Register( this, iOdxlinkToRegister );
    }

    public void DeRegister( VOdxlink iOdxlinkToRegister )
    {
      VReferencableImplemenation.DeRegister( this, iOdxlinkToRegister );
    }
  }
}
