/*
 * Models a reference to a gateway logical link that is reached through a generic link object. The
 * target is held in a per-thread slot. HasGatewayLogicalLink fills that slot by resolving the link
 * when it is an ODX link, and it remembers the outcome in a shared model cache.
 * SetGatewayLogicalLink stores the target in the slot and passes it to the ODX link. SetLink takes
 * the current ODX link out of its old target's reference list before replacing it.
 */
namespace Vector.ODXToolset.ODX201Model
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    using System.Threading;

    [Serializable]
    public class VGatewayLogicalLinkLink : VOdxElement
    {


        [NonSerialized]
        protected ThreadLocal<VGatewayLogicalLink> mpGatewayLogicalLink;// 0..1 
        /// <summary>
        /// Shared by all threads; it is created only when the link is an ODX link at resolution
        /// time.
        /// </summary>
        protected IModelCache<VGatewayLogicalLink> mpGatewayLogicalLinkCache;
        /// <summary>
        /// May hold any ILink; resolution and target setting only act when it is an ODX link.
        /// </summary>
        protected ILink mpLink; // 0..1

        [OnDeserialized]
        private void OnDeserializedGatewayLogicalLink( StreamingContext iContext )
        {
            // The slot is marked NonSerialized, so it is null after deserialization and must be
            // recreated before any getter runs.
            mpGatewayLogicalLink = new ThreadLocal<VGatewayLogicalLink>();
        }

        public VGatewayLogicalLinkLink( VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum )
            : base( iOdxElement )
        {

            mpGatewayLogicalLink = new ThreadLocal<VGatewayLogicalLink>();


            SetOdxTag( iOdxTagEnum );
            SetRootElement( iOdxElement.GetRootElement() );

        }
        public VGatewayLogicalLinkLink( VGatewayLogicalLinkLink iRhs, VOdxElement iParent )
            : base( iRhs, iParent )
        {


            // The clone gets its own per-thread slot; the link itself is cloned onto the
            // new owner.
            mpGatewayLogicalLink = new ThreadLocal<VGatewayLogicalLink>(); 

            // The link is cloned with this object as owner. Because this object's link is still
            // null, InnerSetLink removes nothing, and no change is raised during construction.
            if ( iRhs.HasLink() )
            {
                ILink lnk = iRhs.GetLink().CloneLink( this );
                InnerSetLink( lnk );
            }
        }
        public VGatewayLogicalLinkLink Clone( VOdxElement iParent )
        {
            return new VGatewayLogicalLinkLink( this, iParent );
        }
        public VGatewayLogicalLink GetGatewayLogicalLink()
        {
            return mpGatewayLogicalLink.Value;
        }
        public bool SetGatewayLogicalLink( VGatewayLogicalLink iGatewayLogicalLink, VOdxlink.VLinkType linkType )
        {
            bool ret = InnerSetGatewayLogicalLink( iGatewayLogicalLink, linkType );
            OnChanged();
            return ret;
        }
        private bool InnerSetGatewayLogicalLink( VGatewayLogicalLink iGatewayLogicalLink, VOdxlink.VLinkType linkType )
        {
            // The slot is written before any check, so even when false is returned (no link, or a
            // link that is not an ODX link) this thread reads the new value back.
            mpGatewayLogicalLink.Value = iGatewayLogicalLink;
            if ( HasLink() && GetLink().IsOdxlink())
            {
                VOdxlink odxLink = GetLink() as VOdxlink;
                if ( odxLink != null )
                {
                    // The result of SetReferencable is passed on as the method's result.
                    return odxLink.SetReferencable( iGatewayLogicalLink, linkType );
                }
            }
            return false;
        }
        public bool HasGatewayLogicalLink()
        {
            VGatewayLogicalLink result = null;
            // A lock-free check comes first; a cached hit, including a cached null, is copied into
            // this thread's slot.
            if ( mpGatewayLogicalLinkCache != null && mpGatewayLogicalLinkCache.TryGetResult( out result ) )
            {
                mpGatewayLogicalLink.Value = result;
                return ( result != null );
            }
            lock ( this )
            {
                // The check is repeated under the lock so that only one thread resolves and
                // creates the cache.
                if ( mpGatewayLogicalLinkCache != null && mpGatewayLogicalLinkCache.TryGetResult( out result ) )
                {
                    mpGatewayLogicalLink.Value = result;
                    return ( result != null );
                }

                // When there is no ODX link, no cache is created and result stays as it is, so
                // every later call takes the lock again.
                if ( HasLink() && GetLink().IsOdxlink())
                {
                    VOdxlink odxLink = GetLink() as VOdxlink;
                    if ( odxLink != null )
                    {
                        result = null;
                        if ( odxLink.Resolve() )
                            result = odxLink.GetReferencable() as VGatewayLogicalLink;
                    }

                    // A null result is cached as well, so an unresolved link is not resolved again
                    // on each call.
                    mpGatewayLogicalLinkCache = GetRootElement().GetModelCacheFactory().CreateRefModelCache<VGatewayLogicalLink>( this, result );
                }
                mpGatewayLogicalLink.Value = result;
                return ( result != null );
            }
        }
        public ILink GetLink()
        {
            return mpLink;
        }
        public void SetLink( ILink iLink )
        {
            InnerSetLink( iLink );
            OnChanged();
        }
        private void InnerSetLink( ILink iLink )
        {
            // Before the link is replaced, the old ODX link is removed from its resolved target's
            // References list, so the target no longer lists a link this object drops.
            if ( HasLink() && GetLink().IsOdxlink() && GetLink().GetAsOdxlink().HasReferencable() )
            {
                IReferencable referencable = GetLink().GetAsOdxlink().GetReferencable();
                referencable.References().Remove( GetLink().GetAsOdxlink() );
            }
            mpLink = iLink;

        }

        public bool HasLink()
        {
            return ( mpLink != null );
        }

        public override void Accept( VOdxElementVisitor visitor )
        {
            visitor.VisitGatewayLogicalLinkLink( this );
        }
        public override bool HandleTag( VOdxTagEnum iTagEnum, VOdxElement iElementName )
        {
            // No child element is accepted here.
            switch ( iTagEnum )
            {
                default:
                    {
                        return false;
                    }
            }

        }

    }
}
