/*
 * Models one diagnostic session as a serializable qualified element. It owns checksum,
 * datablock-link, expected-ident, SDG and security child collections, plus an ID and an optional
 * OID. As an IReferencable target it keeps the links registered against it in mReferences.
 * Sessions are built either empty under a parent or as a deep copy through the copy constructor
 * that Clone wraps. Setters store the value and then call OnChanged. SetId also passes the
 * previous ID to VReferencableImplemenation, and Register and DeRegister hand this session and the
 * link to that same helper.
 */
using System;
using System.Linq;
using Vector.ODXToolset.ODX201Model;
using Vector.ODXToolset.ODX201EventPublisher;

namespace Vector.ODXToolset.ODX201Model
{
    [Serializable]
    public class VSession : VQualified, IReferencable
    {
        // COMPLEX OBJECT MEMBER VARIABLES
        protected VOdxlinkCollection mReferences;
        protected VChecksumCollection mChecksumCollection;
        protected VDatablockLinkCollection mDatablockLinkCollection;
        protected VExpectedIdentCollection mExpectedIdentCollection;
        protected VSdgCollection mSdgCollection;
        protected VSecurityCollection mSecurityCollection;

        // PRIMITIVE MEMBER VARIABLES
        protected bool mHasOid;
        /// <summary>
        /// Read this only after checking HasOid(): ResetOid clears mHasOid but leaves the old
        /// string here, so the value can be non-null while the flag is false.
        /// </summary>
        protected string mOid;
        protected string mId;

        /// <summary>
        /// Builds an empty session. The caller supplies the tag, and every child collection is
        /// created with this session as its parent.
        /// </summary>
        public VSession( VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum ) : base( iOdxElement )
        {
          SetOdxTag( iOdxTagEnum );
          // The root must be set before the collections below are built, because collection
          // constructors such as VSessionCollection's read GetRootElement() from the parent they
          // are given.
          SetRootElement( iOdxElement.GetRootElement() );
          mReferences = new VOdxlinkCollection( this );
          mChecksumCollection = new VChecksumCollection( this );
          mDatablockLinkCollection = new VDatablockLinkCollection( this );
          mExpectedIdentCollection = new VExpectedIdentCollection( this );
          mSdgCollection = new VSdgCollection( this );
          mSecurityCollection = new VSecurityCollection( this );
          // mOid stays null and mId is unset until a setter or the parser fills them.
          mHasOid = false;
        }

        /// <summary>
        /// Deep copy under iParent. Each child collection is rebuilt from the source's collection
        /// with this copy as the new parent, and the ID and OID state are copied as values.
        /// </summary>
        public VSession( VSession iRhs, VOdxElement iParent ) : base( iRhs, iParent )
        {
          mExpectedIdentCollection = new VExpectedIdentCollection( iRhs.ExpectedIdentCollection(), this );
          mChecksumCollection = new VChecksumCollection( iRhs.ChecksumCollection(), this );
          mSecurityCollection = new VSecurityCollection( iRhs.SecurityCollection(), this );
          mDatablockLinkCollection = new VDatablockLinkCollection( iRhs.DatablockLinkCollection(), this );
          mSdgCollection = new VSdgCollection( iRhs.SdgCollection(), this );
          // Assigned directly rather than through SetId, so the copy raises no OnChanged and sends
          // no IdHasChanged notification.
          this.mId = iRhs.GetId();
          // Links registered on the source are not carried over; the copy starts with an empty
          // reference list.
          mReferences = new VOdxlinkCollection( this );
          mHasOid = iRhs.HasOid();
          mOid = iRhs.GetOid();
        }

        /// <summary>
        /// Clone simply forwards to the copy constructor, so the result is a full deep copy placed
        /// under iParent.
        /// </summary>
        public VSession Clone( VOdxElement iParent )
        {
          return new VSession( this, iParent );
        }
        #region ACCESSORS

        public VOdxlinkCollection References()
        {
            return mReferences;
        }

        // OBJECT LIST
        public VChecksumCollection ChecksumCollection()
        {
            return mChecksumCollection;
        }

        /// <summary>
        /// The child collections are created in both constructors and never reassigned, so these
        /// Has* checks test for emptiness rather than for null.
        /// </summary>
        public bool HasChecksumCollection()
        {
          return mChecksumCollection.Count() > 0;
        }

        // OBJECT LIST
        public VDatablockLinkCollection DatablockLinkCollection()
        {
            return mDatablockLinkCollection;
        }


        // OBJECT LIST
        public VExpectedIdentCollection ExpectedIdentCollection()
        {
            return mExpectedIdentCollection;
        }

        public bool HasExpectedIdentCollection()
        {
          return mExpectedIdentCollection.Count() > 0;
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

        // OBJECT LIST
        public VSecurityCollection SecurityCollection()
        {
            return mSecurityCollection;
        }

        public bool HasSecurityCollection()
        {
          return mSecurityCollection.Count() > 0;
        }

        // PRIMITIVE TYPE
        public string GetOid()
        {
            return mOid;
        }

        /// <summary>
        /// The flag follows the argument. SetOid("x") makes HasOid true, and SetOid(null) makes it
        /// false with GetOid returning null.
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
        /// Clears only the flag. The stored OID string is kept, and unlike SetOid this raises no
        /// OnChanged.
        /// </summary>
        public void ResetOid()
        {
            mHasOid = false;
        }
        // PRIMITIVE TYPE
        public string GetId()
        {
            return mId;
        }

        /// <summary>
        /// The old ID is captured before overwriting. OnChanged runs first, and then
        /// VReferencableImplemenation receives the session, which now carries the new ID, together
        /// with the previous ID.
        /// </summary>
        public void SetId( string iId )
        {
          var oldId = mId;
            mId = iId;
            OnChanged();
            VReferencableImplemenation.IdHasChanged( this, oldId );
        }
        #endregion

        // RECURSIVE METHODS

        #region I_ODX_ELEMENT_INHERITANCE
        public override void Accept( VOdxElementVisitor visitor )
        {
            visitor.VisitSession( this );
        }

        /// <summary>
        /// A session consumes no child tags of its own, so only tags the VQualified base handles
        /// are accepted; everything else returns false.
        /// </summary>
        public override bool HandleTag( VOdxTagEnum iTagEnum, VOdxElement iElement )
        {
          if( base.HandleTag( iTagEnum, iElement ) )
          {
            return true;
          }

          return false;
        }

        #endregion

        /// <summary>
        /// Satisfies IReferencable by returning the session itself as the model element.
        /// </summary>
        public VOdxElement GetOdxElement( )
        {
            return this;
        }
        /// <summary>
        /// Register and DeRegister add or remove a link on this target through the shared
        /// VReferencableImplemenation helper.
        /// </summary>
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
