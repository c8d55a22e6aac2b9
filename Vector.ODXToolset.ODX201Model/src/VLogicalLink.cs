/*
 * An abstract base for logical links that holds the ID and OID attributes, four optional single
 * references (base variant, functional group, physical vehicle link and protocol), three child
 * collections, and the list of ODX links that point at this object. Each single-reference setter
 * first takes the old reference's ODX link out of its target's reference list, then stores the new
 * one and raises a change. The copy constructor deep-clones the collections and the references
 * onto the new object, but starts with an empty incoming-link list. Parsing defers to the
 * qualified base before it handles the four reference tags. SetId reports the old ID so the
 * referencable support can update its bookkeeping.
 */
namespace Vector.ODXToolset.ODX201Model
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
	using System.Xml.Serialization;
    [Serializable]
    public abstract class VLogicalLink : VQualified, IReferencable
    {


        // Additional Content Start
        public abstract VLogicalLink CloneLogicalLink( VOdxElement iParent );
        public abstract void Accept( VLogicalLinkVisitor visitor );
        // Additional Content End
		protected string mOid = ""; //default = ""; // Attribute of type teOid; 
		/// <summary>
		/// Unlike the OID, the ID has no has-flag; an empty string is its default.
		/// </summary>
		protected string mId = ""; //default = ""; // Attribute of type teId; 
        /// <summary>
        /// Each of the four single references below is null when absent, and its Has method checks
        /// only for null.
        /// </summary>
        protected VBaseVariantLink mBaseVariantRef; // 0..1
        protected VFunctionalGroupLink mFunctionalGroupRef; // 0..1
        protected VPhysicalVehicleLinkLink mPhysicalVehicleLinkRef; // 0..1
        protected VProtocolLink mProtocolRef; // 0..1
        /// <summary>
        /// Holds the ODX links that currently point at this logical link; Register and DeRegister
        /// maintain it through VReferencableImplemenation.
        /// </summary>
        protected VOdxlinkCollection mReferences;
        /// <summary>
        /// The three collections are created in both constructors and are never null; their Has
        /// methods mean "not empty".
        /// </summary>
        protected VEcuProxyLinkCollection mEcuProxyLinkCollection;
        protected VGatewayLogicalLinkLinkCollection mGatewayLogicalLinkLinkCollection;
        protected VLinkComparamRefCollection mLinkComparamRefCollection;
        /// <summary>
        /// Tracks OID presence apart from the text; SetOid and ResetOid are the only methods that
        /// change it.
        /// </summary>
        protected bool mHasOid = false;
        public VLogicalLink( VOdxElement iOdxElement ) : base( iOdxElement )
        {
            // The root must be set before the collections are created, because each collection
            // constructor copies the root from this object.
            SetRootElement(iOdxElement.GetRootElement());


            mReferences = new VOdxlinkCollection(this);
            mEcuProxyLinkCollection = new VEcuProxyLinkCollection(this);
            mGatewayLogicalLinkLinkCollection = new VGatewayLogicalLinkLinkCollection(this);
            mLinkComparamRefCollection = new VLinkComparamRefCollection(this);


        }
        public VLogicalLink( VLogicalLink iRhs, VOdxElement iParent )
            : base( iRhs, iParent )
        {
            // Each collection is deep-copied with this object as the new parent, so the clone's
            // children belong to it and not to iRhs.
            mGatewayLogicalLinkLinkCollection = new VGatewayLogicalLinkLinkCollection(iRhs.GatewayLogicalLinkLinkCollection(), this);
            mEcuProxyLinkCollection = new VEcuProxyLinkCollection(iRhs.EcuProxyLinkCollection(), this);
            mLinkComparamRefCollection = new VLinkComparamRefCollection(iRhs.LinkComparamRefCollection(), this);
            mOid = iRhs.GetOid();
            mId = iRhs.GetId();



            // Enumerating all object associated with a class composition
            mReferences = new VOdxlinkCollection(this);
            mHasOid = iRhs.HasOid();
            if (iRhs.HasPhysicalVehicleLinkRef())
            {
                // The clone is stored in the field directly, so nothing is deregistered and no
                // change is raised while the copy is built.
                VPhysicalVehicleLinkLink tmpPhysicalVehicleLinkRef = iRhs.GetPhysicalVehicleLinkRef().Clone(this);
                mPhysicalVehicleLinkRef = tmpPhysicalVehicleLinkRef;

            }
            if (iRhs.HasProtocolRef())
            {
                VProtocolLink tmpProtocolRef = iRhs.GetProtocolRef().Clone(this);
                mProtocolRef = tmpProtocolRef;

            }
            if (iRhs.HasFunctionalGroupRef())
            {
                VFunctionalGroupLink tmpFunctionalGroupRef = iRhs.GetFunctionalGroupRef().Clone(this);
                mFunctionalGroupRef = tmpFunctionalGroupRef;

            }
            if (iRhs.HasBaseVariantRef())
            {
                VBaseVariantLink tmpBaseVariantRef = iRhs.GetBaseVariantRef().Clone(this);
                mBaseVariantRef = tmpBaseVariantRef;

            }
        }

        public VBaseVariantLink GetBaseVariantRef()
        {
            return mBaseVariantRef;
        }
        public void SetBaseVariantRef( VBaseVariantLink iBaseVariantRef )
        {
            // The old reference is detached only when it has a link, that link is an ODX link, and
            // the link has a resolved target; otherwise nothing is removed.
            if ( mBaseVariantRef != null && mBaseVariantRef.HasLink() && mBaseVariantRef.GetLink().IsOdxlink())
            {
                VOdxlink odxLink = mBaseVariantRef.GetLink().GetAsOdxlink();
                if ( mBaseVariantRef.GetLink().GetAsOdxlink().HasReferencable() )
                {
                    IReferencable referencable = mBaseVariantRef.GetLink().GetAsOdxlink().GetReferencable();
                    // This keeps the target's incoming list from still holding a link that this
                    // logical link no longer uses.
                    referencable.References().Remove( odxLink );
                }
            }

            // A null argument is allowed and simply clears the reference.
            mBaseVariantRef = iBaseVariantRef;

            OnChanged();
        }
        public bool HasBaseVariantRef()
        {
            return ( mBaseVariantRef != null );
        }
        public VFunctionalGroupLink GetFunctionalGroupRef()
        {
            return mFunctionalGroupRef;
        }
        public void SetFunctionalGroupRef( VFunctionalGroupLink iFunctionalGroupRef )
        {
            // This follows the same detach-then-replace order as SetBaseVariantRef, applied to the
            // functional group reference.
            if ( mFunctionalGroupRef != null && mFunctionalGroupRef.HasLink() && mFunctionalGroupRef.GetLink().IsOdxlink())
            {
                VOdxlink odxLink = mFunctionalGroupRef.GetLink().GetAsOdxlink();
                if ( mFunctionalGroupRef.GetLink().GetAsOdxlink().HasReferencable() )
                {
                    IReferencable referencable = mFunctionalGroupRef.GetLink().GetAsOdxlink().GetReferencable();
                    referencable.References().Remove( odxLink );
                }
            }

            mFunctionalGroupRef = iFunctionalGroupRef;

            OnChanged();
        }
        public bool HasFunctionalGroupRef()
        {
            return ( mFunctionalGroupRef != null );
        }
        public VPhysicalVehicleLinkLink GetPhysicalVehicleLinkRef()
        {
            return mPhysicalVehicleLinkRef;
        }
        public void SetPhysicalVehicleLinkRef( VPhysicalVehicleLinkLink iPhysicalVehicleLinkRef )
        {
            // The old physical vehicle link reference's ODX link leaves its target's list only if
            // that target has been resolved.
            if ( mPhysicalVehicleLinkRef != null && mPhysicalVehicleLinkRef.HasLink() && mPhysicalVehicleLinkRef.GetLink().IsOdxlink())
            {
                VOdxlink odxLink = mPhysicalVehicleLinkRef.GetLink().GetAsOdxlink();
                if ( mPhysicalVehicleLinkRef.GetLink().GetAsOdxlink().HasReferencable() )
                {
                    IReferencable referencable = mPhysicalVehicleLinkRef.GetLink().GetAsOdxlink().GetReferencable();
                    referencable.References().Remove( odxLink );
                }
            }

            mPhysicalVehicleLinkRef = iPhysicalVehicleLinkRef;

            OnChanged();
        }
        public bool HasPhysicalVehicleLinkRef()
        {
            return ( mPhysicalVehicleLinkRef != null );
        }
        public VProtocolLink GetProtocolRef()
        {
            return mProtocolRef;
        }
        public void SetProtocolRef( VProtocolLink iProtocolRef )
        {
            // This uses the same guard chain for the protocol reference; an unresolved old link is
            // dropped without touching any target.
            if ( mProtocolRef != null && mProtocolRef.HasLink() && mProtocolRef.GetLink().IsOdxlink())
            {
                VOdxlink odxLink = mProtocolRef.GetLink().GetAsOdxlink();
                if ( mProtocolRef.GetLink().GetAsOdxlink().HasReferencable() )
                {
                    IReferencable referencable = mProtocolRef.GetLink().GetAsOdxlink().GetReferencable();
                    referencable.References().Remove( odxLink );
                }
            }

            mProtocolRef = iProtocolRef;

            OnChanged();
        }
        public bool HasProtocolRef()
        {
            return ( mProtocolRef != null );
        }



        public VOdxlinkCollection References()
        {
            return mReferences;
        }
        public VEcuProxyLinkCollection EcuProxyLinkCollection()
        {
            return mEcuProxyLinkCollection;
        }
        public bool HasEcuProxyLinkCollection()
        {
            // Count is a method on the collection type, so a present but empty collection counts
            // as absent.
            return mEcuProxyLinkCollection.Count() > 0;
        }
        public VGatewayLogicalLinkLinkCollection GatewayLogicalLinkLinkCollection()
        {
            return mGatewayLogicalLinkLinkCollection;
        }
        public bool HasGatewayLogicalLinkLinkCollection()
        {
            return mGatewayLogicalLinkLinkCollection.Count() > 0;
        }
        public VLinkComparamRefCollection LinkComparamRefCollection()
        {
            return mLinkComparamRefCollection;
        }
        public bool HasLinkComparamRefCollection()
        {
            return mLinkComparamRefCollection.Count() > 0;
        }
		public string GetOid()
		{
			return mOid;
		}
		public void SetOid( string iOid )
		{
            // A null OID clears the flag and an empty string sets it, so SetOid("") makes HasOid
            // return true.
            mHasOid=(iOid==null)?false:true;
			mOid = iOid;
			OnChanged();
		}
        public bool HasOid()
        {
            return mHasOid;
        }
        public void ResetOid()
        {
            // Only the flag is cleared; GetOid still returns the old text afterwards.
            mHasOid = false;

            OnChanged();
        }
		public string GetId()
		{
			return mId;
		}
		public void SetId( string iId )
		{
			// The old ID is kept so that VReferencableImplemenation receives both the new value,
			// through this object, and the previous one.
			string tmp_string = mId;
			mId = iId;
			OnChanged();
			VReferencableImplemenation.IdHasChanged(this, tmp_string);
		}

        public override bool HandleTag( VOdxTagEnum iTagEnum, VOdxElement iElement )
        {
            // The qualified base handles its own tags first; only the four reference tags are
            // handled here.
            if ( base.HandleTag( iTagEnum, iElement ) )
            {
                return true;
            }
            switch ( iTagEnum )
            {
                case VOdxTagEnum.OT_PhysicalVehicleLinkRef:
                    {
                        // An element of the wrong type returns false, and the current reference
                        // stays unchanged.
                        VPhysicalVehicleLinkLink tmpPhysicalVehicleLinkRef = iElement as VPhysicalVehicleLinkLink;
                        if ( tmpPhysicalVehicleLinkRef == null )
                        {
                            return false;
                        }
                        // The setter is used, so a parsed reference replaces and detaches any
                        // earlier one and raises a change.
                        SetPhysicalVehicleLinkRef( tmpPhysicalVehicleLinkRef );
                        break;
                    }
                case VOdxTagEnum.OT_ProtocolRef:
                    {
                        VProtocolLink tmpProtocolRef = iElement as VProtocolLink;
                        if ( tmpProtocolRef == null )
                        {
                            return false;
                        }
                        SetProtocolRef( tmpProtocolRef );
                        break;
                    }
                case VOdxTagEnum.OT_FunctionalGroupRef:
                    {
                        VFunctionalGroupLink tmpFunctionalGroupRef = iElement as VFunctionalGroupLink;
                        if ( tmpFunctionalGroupRef == null )
                        {
                            return false;
                        }
                        SetFunctionalGroupRef( tmpFunctionalGroupRef );
                        break;
                    }
                case VOdxTagEnum.OT_BaseVariantRef:
                    {
                        VBaseVariantLink tmpBaseVariantRef = iElement as VBaseVariantLink;
                        if ( tmpBaseVariantRef == null )
                        {
                            return false;
                        }
                        SetBaseVariantRef( tmpBaseVariantRef );
                        break;
                    }
                default:
                    {
                        return false;
                    }

            }
            // Reached only after a reference was set, so true means the element was taken.
            return true;
        }
        public override string GetXmlTag()
        {
            // Every subclass reports the same XML tag unless it overrides this method.
            return "LOGICAL-LINK";
        }
        #region Implementation of IReferencable
        public VOdxElement GetOdxElement()
        {
            return this;
        }
        public void Register( VOdxlink iOdxlinkToRegister )
        {
            // Registration is delegated to VReferencableImplemenation, which works with this
            // object's References list.
            VReferencableImplemenation.Register(this, iOdxlinkToRegister);
        }
        public void DeRegister( VOdxlink iOdxlinkToRegister )
        {
            VReferencableImplemenation.DeRegister(this, iOdxlinkToRegister);
        }
        #endregion
    }
}
