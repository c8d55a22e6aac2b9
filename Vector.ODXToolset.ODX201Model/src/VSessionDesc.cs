/*
 * Models a session description as a serializable qualified element. It holds optional short-name
 * references to a diag-comm and to a session, flash-class links, SDGs, and optional OID, part
 * number, direction and priority. Each optional primitive pairs its value with a Has flag, while
 * direction uses endDirection to mean unset. Replacing either reference first removes the old ODX
 * link from the References list of the element it pointed to. Parsed content arrives through
 * HandleTag for the two references, HandleString for the part number and HandleUInt for the
 * priority, and each of these lets the base class try first.
 */
using System;
using System.Collections.Generic;
using Vector.ODXToolset.ODX201Model;

namespace Vector.ODXToolset.ODX201Model
{
    [Serializable]
    public class VSessionDesc: VQualified
    {
        // COMPLEX OBJECT MEMBER VARIABLES
        protected VDiagCommLink mDiagCommSnref;
        /// <summary>
        /// May be null; HasSessionSnref tests exactly that. The same holds for mDiagCommSnref
        /// through HasDiagCommSnref.
        /// </summary>
        protected VSessionLink mSessionSnref;
        protected VFlashClassLinkCollection mFlashClassLinkCollection;
        protected VSdgCollection mSdgCollection;

        // PRIMITIVE MEMBER VARIABLES
        protected bool mHasOid;
        protected string mOid;
        protected string mPartnumber;
        protected VDirection mDirection;
        protected bool mHasPartnumber;
        protected bool mHasPriority;
        /// <summary>
        /// Meaningful only while mHasPriority is true. It defaults to 0, so 0 alone does not show
        /// whether a priority was set.
        /// </summary>
        protected uint mPriority;

        // ENUMS
        public enum VDirection :int
        {
            DI_Download,
            DI_Upload,
            /// <summary>
            /// endDirection is not a real direction; the constructor and ResetDirection store it to
            /// mean no direction is set.
            /// </summary>
            endDirection
        };

        /// <summary>
        /// Both references start null, both collections start empty, and every optional primitive
        /// starts unset with direction at endDirection.
        /// </summary>
        public VSessionDesc( VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum ) : base( iOdxElement )
        {
          SetOdxTag( iOdxTagEnum );
          SetRootElement( iOdxElement.GetRootElement() );
          mFlashClassLinkCollection = new VFlashClassLinkCollection( this );
          mSdgCollection = new VSdgCollection( this );
          mHasOid = false;
          mDirection = VSessionDesc.VDirection.endDirection;
          mHasPartnumber = false;
          mHasPriority = false;
        }

        /// <summary>
        /// Copies the primitives through the source's getters and deep-copies both collections
        /// under this copy. Priority and part number values are copied even when their flags are
        /// false.
        /// </summary>
        public VSessionDesc( VSessionDesc iRhs, VOdxElement iParent ) : base( iRhs, iParent )
        {
          this.mPartnumber = iRhs.GetPartnumber();
          this.mHasPartnumber = iRhs.HasPartnumber();
          this.mPriority = iRhs.GetPriority();
          this.mHasPriority = iRhs.HasPriority();

          mFlashClassLinkCollection = new VFlashClassLinkCollection( iRhs.FlashClassLinkCollection(), this );
          mSdgCollection = new VSdgCollection( iRhs.SdgCollection(), this );
          mHasOid = iRhs.HasOid();
          mOid = iRhs.GetOid();
          mDirection = iRhs.GetDirection();

          // Each reference is cloned only if the source has one, with this copy as the clone's
          // parent; a missing reference stays null.
          if( iRhs.HasSessionSnref() )
          {
            VSessionLink lSessionSnref = iRhs.GetSessionSnref().Clone( this );
            this.mSessionSnref = lSessionSnref;
          }

          if( iRhs.HasDiagCommSnref() )
          {
            VDiagCommLink lDiagCommSnref = iRhs.GetDiagCommSnref().Clone( this );
            this.mDiagCommSnref = lDiagCommSnref;
          }
        }

        public VSessionDesc Clone( VOdxElement iParent )
        {
          return new VSessionDesc( this, iParent );
        }
        #region ACCESSORS

        public VDiagCommLink GetDiagCommSnref()
        {
            return mDiagCommSnref;
        }

        /// <summary>
        /// Before replacing the reference, the old wrapped link is removed from its target's
        /// References list, but only when that link is an ODX link already bound to a target.
        /// Short-name links are simply dropped. Passing null detaches the old reference and leaves
        /// HasDiagCommSnref false.
        /// </summary>
        public void SetDiagCommSnref(VDiagCommLink iDiagCommSnref)
        {
          if( this.mDiagCommSnref != null && this.mDiagCommSnref.HasLink( ) && this.mDiagCommSnref.GetLink( ).IsOdxlink( ) )
          {
            VOdxlink lOdxLink = this.mDiagCommSnref.GetLink( ).GetAsOdxlink( );
            if( this.mDiagCommSnref.GetLink().GetAsOdxlink().HasReferencable( ) )
            {
              IReferencable lReferencable = this.mDiagCommSnref.GetLink().GetAsOdxlink().GetReferencable( );
              lReferencable.References().Remove( lOdxLink );
            }
          }

          this.mDiagCommSnref = iDiagCommSnref;
          OnChanged();
        }

        public bool HasDiagCommSnref()
        {
          return ( mDiagCommSnref != null );
        }

        // SNREF TO OBJECT
        public VSessionLink GetSessionSnref()
        {
            return mSessionSnref;
        }

        /// <summary>
        /// Same detach-then-replace sequence as SetDiagCommSnref, applied to the session reference.
        /// </summary>
        public void SetSessionSnref( VSessionLink iSessionSnref)
        {
          if( this.mSessionSnref != null && this.mSessionSnref.HasLink( ) && this.mSessionSnref.GetLink( ).IsOdxlink( ) )
          {
            VOdxlink lOdxLink = this.mSessionSnref.GetLink( ).GetAsOdxlink( );
            if( this.mSessionSnref.GetLink().GetAsOdxlink().HasReferencable( ) )
            {
              IReferencable lReferencable = this.mSessionSnref.GetLink().GetAsOdxlink().GetReferencable( );
              lReferencable.References().Remove( lOdxLink );
            }
          }

          this.mSessionSnref = iSessionSnref;
          OnChanged();
        }

        public bool HasSessionSnref()
        {
          return ( mSessionSnref != null );
        }

        // OBJECT LIST
        public VFlashClassLinkCollection FlashClassLinkCollection()
        {
            return mFlashClassLinkCollection;
        }

        public bool HasFlashClassLinkCollection()
        {
          return mFlashClassLinkCollection.Count() > 0;
        }

        // OBJECT LIST
        public VSdgCollection SdgCollection()
        {
            return mSdgCollection;
        }

        public bool HasSdgCollection()
        {
          return mSdgCollection.Count() > 0;
        }

        // PRIMITIVE TYPE
        public string GetOid()
        {
            return mOid;
        }

        /// <summary>
        /// The flag follows the argument, so SetOid(null) makes HasOid false.
        /// </summary>
        public void SetOid( string iOid )
        {
          mHasOid = ( iOid != null );

          mOid = iOid;
          OnChanged();
        }

        public bool HasOid()
        {
          return mHasOid;
        }

        /// <summary>
        /// Clears only the flag and keeps the old OID string. Unlike VSession.ResetOid, this one
        /// raises OnChanged.
        /// </summary>
        public void ResetOid()
        {
          mHasOid = false;
          OnChanged();
        }


        // PRIMITIVE TYPE
        public string GetPartnumber()
        {
            return mPartnumber;
        }

        /// <summary>
        /// A null part number clears HasPartnumber; any non-null string, including an empty one,
        /// sets it.
        /// </summary>
        public void SetPartnumber( string iPartnumber )
        {
          mHasPartnumber = ( iPartnumber != null );

          mPartnumber = iPartnumber;
          OnChanged();
        }

        public bool HasPartnumber()
        {
          return mHasPartnumber;
        }

        /// <summary>
        /// The stored string is kept; only the flag is cleared.
        /// </summary>
        public void ResetPartnumber()
        {
          mHasPartnumber = false;
          OnChanged();
        }


        // ENUMS FOLLOWING...
        public VDirection GetDirection()
        {
            return mDirection;
        }

        /// <summary>
        /// Any enum value is accepted. Passing endDirection has the same effect as ResetDirection.
        /// </summary>
        public void SetDirection( VDirection iDirection )
        {
          mDirection = iDirection;
          OnChanged();
        }

        public void ResetDirection()
        {
          mDirection = VDirection.endDirection;
          OnChanged();
        }
        public uint GetPriority()
        {
            return mPriority;
        }

        /// <summary>
        /// Always sets the flag, so SetPriority(0) is a set priority of 0, which is distinct from
        /// the unset state.
        /// </summary>
        public void SetPriority( uint iPriority )
        {
          mHasPriority = true;
          mPriority = iPriority;
          OnChanged();
        }

        public bool HasPriority()
        {
          return mHasPriority;
        }

        /// <summary>
        /// Keeps the stored number; GetPriority still returns it after a reset.
        /// </summary>
        public void ResetPriority()
        {
          mHasPriority = false;
          OnChanged();
        }

        #endregion

        // RECURSIVE METHODS

        #region I_ODX_ELEMENT_INHERITANCE
        public override void Accept( VOdxElementVisitor visitor )
        {
            visitor.VisitSessionDesc( this );
        }

        /// <summary>
        /// The base class gets first chance at the tag. For the two reference tags, an element of
        /// the wrong type returns false and leaves the current reference untouched. Any other tag
        /// returns false.
        /// </summary>
        public override bool HandleTag( VOdxTagEnum iTagEnum, VOdxElement iElement )
        {
          if( base.HandleTag( iTagEnum, iElement ) )
          {
            return true;
          }

          if (iTagEnum == VOdxTagEnum.OT_DiagCommSnref)
          {
              VDiagCommLink lDiagCommSnref = iElement as VDiagCommLink;
              if (lDiagCommSnref == null)
              {
                  return false;
              }
              SetDiagCommSnref(lDiagCommSnref);
          }
          else if (iTagEnum == VOdxTagEnum.OT_SessionSnref)
          {
              VSessionLink lSessionSnref = iElement as VSessionLink;
              if (lSessionSnref == null)
              {
                  return false;
              }
              SetSessionSnref(lSessionSnref);
          }
          else
          {
            return false;
          }

          return true;
        }

        /// <summary>
        /// OT_Partnumber goes through SetPartnumber, so a null value leaves HasPartnumber false.
        /// Other tags not taken by the base return false.
        /// </summary>
        public override bool HandleString( VOdxTagEnum iTagEnum, string iValue )
        {
          if( base.HandleString( iTagEnum, iValue ) )
          {
            return true;
          }

          switch( iTagEnum )
          {
            case VOdxTagEnum.OT_Partnumber:
            {
              SetPartnumber( iValue );
              break;
            }
            default:
            {
              return false;
            }
          }
          return true;
        }

        /// <summary>
        /// OT_Priority goes through SetPriority, so any parsed value, 0 included, marks the
        /// priority as present.
        /// </summary>
        public override bool HandleUInt(VOdxTagEnum iTagEnum, uint iValue)
        {
          if( base.HandleUInt( iTagEnum, iValue ) )
          {
            return true;
          }

          switch( iTagEnum )
          {
            case VOdxTagEnum.OT_Priority:
            {
              SetPriority( iValue );
              break;
            }
            default:
            {
              return false;
            }
          }
          return true;
        }
        #endregion
    }
}
