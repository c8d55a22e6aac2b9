using System;

namespace Vector.ODXToolset.ODX201Model
{
    /// <summary>
    /// Link to a DOP that ends dynamic data, carrying a termination value. The resolved target is
    /// held per thread and backed by a shared model cache.
    /// </summary>
    [Serializable]
    public class VDynEndDopRef : VOdxlink
    {
        /// <summary>
        /// Not serialized, so it is created again after deserialization.
        /// </summary>
        [NonSerialized]
        protected System.Threading.ThreadLocal<VDopBase> mpDopBase;
        protected IModelCache<VDopBase> mpDopBaseCache;
        protected String mTerminationValue = "";

        [System.Runtime.Serialization.OnDeserialized]
        private void OnDeserializedDopBase(System.Runtime.Serialization.StreamingContext iContext)
        {
            mpDopBase = new System.Threading.ThreadLocal<VDopBase>();
        }

        // constructors
        public VDynEndDopRef(VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum)
            : base(iOdxElement)
        {
            mpDopBase = new System.Threading.ThreadLocal<VDopBase>();
            SetOdxTag(iOdxTagEnum);
            SetRootElement(iOdxElement.GetRootElement());
        }

        public VDynEndDopRef(VDynEndDopRef iRhs, VOdxElement iParent)
            : base(iRhs, iParent)
        {
            mTerminationValue = iRhs.GetTerminationValue();
            // The copy creates its own thread-local holder, so setting the target on one object
            // is not visible to the other.
            mpDopBase = new System.Threading.ThreadLocal<VDopBase>();
        }
        public override VOdxlink Clone(VOdxElement iParent)
        {
            return new VDynEndDopRef(this, iParent);
        }

        /// <summary>
        /// Returns only what this thread last stored; call HasDopBase first to resolve and fill it.
        /// </summary>
        public VDopBase GetDopBase()
        {
            return (mpDopBase.Value);
        }

        /// <summary>
        /// OnChanged fires even when the target is rejected and the result is false.
        /// </summary>
        public Boolean SetDopBase(VDopBase iDopBase, VOdxlink.VLinkType linkType)
        {
            Boolean result = InnerSetDopBase(iDopBase, linkType);
            OnChanged();
            return result;
        }

        /// <summary>
        /// The thread-local value is updated only when the base link accepts the target.
        /// </summary>
        private Boolean InnerSetDopBase(VDopBase iDopBase, VOdxlink.VLinkType linkType)
        {
            Boolean result = SetReferencable(iDopBase, linkType);
            if (result)
            {
                mpDopBase.Value = (iDopBase);
            }
            return result;
        }

        /// <summary>
        /// Fast path without the lock: a valid cache answers directly, and a cached null means the
        /// link has no valid target.
        /// </summary>
        public Boolean HasDopBase()
        {
            VDopBase storedPointer;
			if (mpDopBaseCache != null && mpDopBaseCache.TryGetResult(out storedPointer))
            {
                mpDopBase.Value = (storedPointer);
                //the cache is valid, a null target means there is no valid target
                return(storedPointer != null);
            }

            // Locking on this serializes resolution, so only one thread builds the cache.
            lock (this)
            {
                //Check again, maybe a different thread has already been faster whilst we were waiting for the lock
                if( (mpDopBaseCache != null) && mpDopBaseCache.TryGetResult(out storedPointer) )
                {
                    //the cache is valid, a null target means there is no valid target
                    mpDopBase.Value = (storedPointer);
                    return (storedPointer != null);
                }

                // An unresolved link or a target that is not a VDopBase is cached as null, which
                // later calls report as no target.
                storedPointer = null;
                if (Resolve())
                {
		            storedPointer = GetReferencable() as VDopBase;
	            }
                mpDopBaseCache = this.GetRootElement().GetModelCacheFactory().CreateRefModelCache(this, storedPointer);
                mpDopBase.Value = (storedPointer);

                //if it is not null, it is valid
                return (storedPointer != null);
            }
        }

        public String GetTerminationValue()
        {
	        return mTerminationValue;
        }
        public void SetTerminationValue(String iTerminationValue)
        {
	        mTerminationValue = iTerminationValue;
            OnChanged();
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            visitor.VisitDynEndDopRef(this);
        }

        public override Boolean HandleTag(VOdxTagEnum iTagEnum, VOdxElement iElement)
        {
            switch (iTagEnum)
            {
                default:
                    return false;
            };
        }

        /// <summary>
        /// Only the termination value is read from text content; other tags return false for the
        /// caller to handle.
        /// </summary>
        public override Boolean HandleString(VOdxTagEnum iTagEnum, String iValue)
        {
            switch (iTagEnum)
            {
                case VOdxTagEnum.OT_TerminationValue:
                   SetTerminationValue(iValue);
                   break;
                default:
                    return false;
            }
            return true;
        }
    }
}
