/*
 * Models a reference element whose target is a functional group, on top of the generic
 * parent-reference base. The resolved target is kept in a per-thread slot. HasFunctionalGroup
 * fills that slot from a shared model cache, and on a cache miss it resolves through the base
 * reference under a lock. SetFunctionalGroup writes the target through SetReferencable and copies
 * it into the slot only on success. Because each thread's slot starts empty, a thread has to call
 * HasFunctionalGroup or SetFunctionalGroup before GetFunctionalGroup returns anything but null.
 */
namespace Vector.ODXToolset.ODX201Model
{
    using System;
	using System.Runtime.Serialization;
	using System.Xml.Serialization;
	using System.Threading;
    [Serializable]
    public class VFunctionalGroupRef : VParentRef
    {

        /// <summary>
        /// Excluded from serialization, so it is created again after deserialization.
        /// </summary>
        [NonSerialized]
        protected ThreadLocal<VFunctionalGroup> mpFunctionalGroup;// 0..1
        /// <summary>
        /// Remembers the resolved target, including a null result. It is shared by all threads,
        /// unlike the per-thread slot, and stays null until the first HasFunctionalGroup call.
        /// </summary>
        protected IModelCache<VFunctionalGroup> mpFunctionalGroupCache;
        [OnDeserialized]
        private void OnDeserializedFunctionalGroup( StreamingContext iContext )
        {
            // Without this line the slot would be null after deserialization, and
            // GetFunctionalGroup would throw a NullReferenceException.
            mpFunctionalGroup = new ThreadLocal<VFunctionalGroup>();
        }
        public VFunctionalGroupRef( VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum )
            : base( iOdxElement )
        {
            mpFunctionalGroup = new ThreadLocal<VFunctionalGroup>();

            SetOdxTag( iOdxTagEnum );
            // The root must be set here because HasFunctionalGroup later asks the root for the
            // model cache factory.
            SetRootElement( iOdxElement.GetRootElement() );
        }
        public VFunctionalGroupRef( VFunctionalGroupRef iRhs, VOdxElement iParent )
            : base( iRhs, iParent )
        {

            // The clone gets its own per-thread slot, so a later set on either object is not seen
            // by the other.
            mpFunctionalGroup = new ThreadLocal<VFunctionalGroup>();

        }
        public override VOdxlink Clone( VOdxElement iParent )
        {
            return new VFunctionalGroupRef( this, iParent );
        }
        public override VParentRef CloneParentRef( VOdxElement iParent )
        {
			// Clone always builds a VFunctionalGroupRef, so this cast cannot yield null.
			return Clone( iParent ) as VFunctionalGroupRef;
        }
        public VFunctionalGroup GetFunctionalGroup()
        {
            // Only the calling thread's value is returned, which is null on a thread that has not
            // yet called HasFunctionalGroup or SetFunctionalGroup.
            return mpFunctionalGroup.Value;
        }
        public bool SetFunctionalGroup( VFunctionalGroup iFunctionalGroup, VOdxlink.VLinkType linkType )
        {
            bool ret = InnerSetFunctionalGroup( iFunctionalGroup, linkType );
            // The change is raised whether or not the set succeeded.
            OnChanged();
            return ret;
        }
        private bool InnerSetFunctionalGroup( VFunctionalGroup iFunctionalGroup, VOdxlink.VLinkType linkType )
        {
            bool ret = SetReferencable( iFunctionalGroup, linkType );
            // When SetReferencable refuses the target, the slot keeps its previous value and false
            // is returned.
            if ( ret )
            {
                mpFunctionalGroup.Value = iFunctionalGroup;
            }
            return ret;
        }
        public bool HasFunctionalGroup()
        {
            VFunctionalGroup result = null;
            // The first check runs without the lock. A hit, including a cached null, is copied
            // into this thread's slot, and the method returns without resolving again.
            if ( mpFunctionalGroupCache != null && mpFunctionalGroupCache.TryGetResult( out result ) )
            {
                mpFunctionalGroup.Value = result;
                return ( result != null );
            }
            lock ( this )
            {
                // The check is repeated inside the lock so that a thread that waited does not
                // resolve a second time after another thread has filled the cache.
                if ( mpFunctionalGroupCache != null && mpFunctionalGroupCache.TryGetResult( out result ) )
                {
                    mpFunctionalGroup.Value = result;
                    return ( result != null );
                }

                result = null;
                // result stays null when resolution fails or the resolved object is not a
                // VFunctionalGroup.
                if ( Resolve() )
                    result = GetReferencable() as VFunctionalGroup;

                // The cache is created even for a null result, so a failed resolution is also
                // remembered for later calls.
                mpFunctionalGroupCache = GetRootElement().GetModelCacheFactory().CreateRefModelCache<VFunctionalGroup>( this, result );
                mpFunctionalGroup.Value = result;
                return ( result != null );
            }

        }
        public override void Accept( VParentRefVisitor visitor )
        {
            visitor.VisitFunctionalGroupRef( this );
        }
        public override void Accept( VOdxElementVisitor visitor )
        {
            visitor.VisitFunctionalGroupRef( this );
        }
        public override bool HandleTag( VOdxTagEnum iTagEnum, VOdxElement iElement )
        {
            // No tags of its own are handled; everything is left to the base class.
            if (base.HandleTag(iTagEnum, iElement))
                return true;
            else
            {
                return false;
            }
        }

    }
}
