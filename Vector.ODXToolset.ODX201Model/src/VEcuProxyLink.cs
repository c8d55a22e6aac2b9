namespace Vector.ODXToolset.ODX201Model
{
    using System;
    using System.Runtime.Serialization;
    using System.Threading;

    /// <summary>
    /// Represents the common base class for element <c>&lt;ECU-PROXY-REF&gt;</c>.
    /// </summary>
    [Serializable]
    public class VEcuProxyLink : VOdxElement
    {
        #region Construction

        /// <summary>Instantiates a new instance of class <see cref="VEcuProxyLink"/>.</summary>
        /// <param name="iOdxElement">The parent element.</param>
        /// <param name="iOdxTagEnum">The <see cref="VOdxTagEnum" /> value to assign to this element.</param>
        public VEcuProxyLink(VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum)
            : base(iOdxElement)
        {
            // The resolved target is held per thread and is not visible through GetEcuProxy on
            // other threads.
            this.mpEcuProxy = new ThreadLocal<VEcuProxy>();
            this.SetOdxTag(iOdxTagEnum);
            this.SetRootElement(iOdxElement.GetRootElement());
        }

        /// <summary>Instantiates a new copy of the <paramref name="iRhs"/>.</summary>
        /// <param name="iRhs">The object to copy.</param>
        /// <param name="iParent">The new parent to assign to this instance.</param>
        public VEcuProxyLink(VEcuProxyLink iRhs, VOdxElement iParent)
            : base(iRhs, iParent)
        {
            // The copy gets its own per-thread holder, so setting the target on one does not
            // change it for the other.
            this.mpEcuProxy = new ThreadLocal<VEcuProxy>();
            if (iRhs.HasLink() == true)
            {
                // The link is cloned with this element as owner; InnerSetLink avoids a change
                // notice during copying.
                ILink lLink = iRhs.GetLink().CloneLink(this);
                this.InnerSetLink(lLink);
            }
        }

        #endregion
        #region Public Methods

        /// <summary>Instantiates a new copy of this <see cref="VEcuProxyLink"/>.</summary>
        /// <param name="iParent">The new parent to assign to the copy.</param>
        /// <returns>Deep copy of this instance.</returns>
        public VEcuProxyLink Clone(VOdxElement iParent)
        {
            return new VEcuProxyLink(this, iParent);
        }

        /// <summary>
        /// Gets the <see cref="VEcuProxy"/> this instance points to.
        /// </summary>
        /// <returns>The referenced <see cref="VEcuProxy"/>, <c>null</c> if no referencable is referenced.</returns>
        public VEcuProxy GetEcuProxy()
        {
            // Returns only what was set or resolved on the current thread; HasEcuProxy resolves
            // through the link.
            return this.mpEcuProxy.Value;
        }

        /// <summary>
        /// Sets the <see cref="VEcuProxy"/> this instance points to.
        /// </summary>
        /// <param name="iEcuProxy">The <see cref="VEcuProxy"/> to be referenced. <c>null</c> if no referencable shall be referenced.</param>
        /// <param name="linkType">Specifies how the link shall apply to <paramref name="iEcuProxy"/>. Use <see cref="VOdxlink.VLinkType.LR_AS_ID_REF"/> to derive the
        /// link type from <paramref name="iEcuProxy"/>.</param>
        /// <returns><c>true</c> if the oldLink was changed; <c>false</c> otherwise.</returns>
        public bool SetEcuProxy(VEcuProxy iEcuProxy, VOdxlink.VLinkType linkType)
        {
            var oldValue = this.InnerSetEcuProxy(iEcuProxy, linkType);
            this.OnChanged();
            return oldValue;
        }

        private bool InnerSetEcuProxy(VEcuProxy iEcuProxy, VOdxlink.VLinkType linkType)
        {
            // The per-thread value is set even without an ODX link, in which case false is
            // returned.
            this.mpEcuProxy.Value = iEcuProxy;
            if (this.HasLink() == true && this.GetLink().IsOdxlink() == true)
            {
                VOdxlink lLink = this.GetLink() as VOdxlink;
                if (lLink != null)
                {
                    return lLink.SetReferencable(iEcuProxy, linkType);
                }
            }
            return false;
        }

        /// <summary>
        /// Determines whether this instance has a <see cref="VEcuProxy"/>.
        /// </summary>
        /// <returns><c>true</c> if this instance has a <see cref="VEcuProxy"/>; otherwise <c>false</c>.</returns>
        public bool HasEcuProxy()
        {
            VEcuProxy lEcuProxy = null;
            // Fast path without locking: a cached result, including null, answers the call and
            // fills this thread's value.
            if (this.mpEcuProxyCache !=null && this.mpEcuProxyCache.TryGetResult(out lEcuProxy) == true)
            {
                this.mpEcuProxy.Value = lEcuProxy;
                return lEcuProxy != null;
            }
            lock (this)
            {
                // Checked again under the lock because another thread may have built the cache
                // meanwhile.
                if (this.mpEcuProxyCache != null && this.mpEcuProxyCache.TryGetResult(out lEcuProxy) == true)
                {
                    this.mpEcuProxy.Value = lEcuProxy;
                    return lEcuProxy != null;
                }
                if (this.HasLink() == true && this.GetLink().IsOdxlink() == true)
                {
                    VOdxlink lOdxLink = this.GetLink() as VOdxlink;
                    if (lOdxLink != null)
                    {
                        // An unresolved link or a target of another type gives null, which is
                        // cached too.
                        lEcuProxy = null;
                        if (lOdxLink.Resolve() == true)
                        {
                            lEcuProxy = lOdxLink.GetReferencable() as VEcuProxy;
                        }
                    }
                    // A cache is made only for an ODX link; other link kinds give null on every
                    // call and are never cached.
                    this.mpEcuProxyCache = this.GetRootElement().GetModelCacheFactory().CreateRefModelCache<VEcuProxy>(this, lEcuProxy);
                }
                this.mpEcuProxy.Value = lEcuProxy;
                return lEcuProxy != null;
            }
        }

        /// <summary>Gets the link instance.</summary>
        /// <returns>the link instance.</returns>
        public ILink GetLink()
        {
            return this.mpLink;
        }

        /// <summary>Sets the link instance.</summary>
        /// <param name="iLink">The link to set.</param>
        public void SetLink(ILink iLink)
        {
            this.InnerSetLink(iLink);
            this.OnChanged();
        }

        private void InnerSetLink(ILink iLink)
        {
            // The old link is removed from its target's reference list before it is replaced. The
            // cache built by HasEcuProxy is kept.
            if (this.HasLink() == true && this.GetLink().IsOdxlink() == true && this.GetLink().GetAsOdxlink().HasReferencable() == true)
                {
                    IReferencable lReferencable = this.GetLink().GetAsOdxlink().GetReferencable();
                    lReferencable.References().Remove(this.GetLink().GetAsOdxlink());
                }

            this.mpLink = iLink;
        }

        /// <summary>Determines whether this instance has a link.</summary>
        /// <returns><c>true</c> if this instance has a link, otherwise <c>false</c>.</returns>
        public bool HasLink()
        {
            return this.mpLink != null;
        }

        [OnDeserialized]
        private void OnDeserializedEcuProxy(StreamingContext iContext)
        {
            this.mpEcuProxy = new ThreadLocal<VEcuProxy>();
        }

        #endregion
        #region Inherited Methods
     
        /// <inheritdoc />
        public override void Accept(VOdxElementVisitor visitor)
        {
            visitor.VisitEcuProxyLink(this);
        }

        /// <inheritdoc />
        public override bool HandleTag(VOdxTagEnum iTagEnum, VOdxElement iElementName)
        {
            return false;
        }
        #endregion
        #region Protected Data

        /// <summary>Holds the referenced <see cref="VEcuProxy"/> per thread.</summary>
        [NonSerialized]
        protected ThreadLocal<VEcuProxy> mpEcuProxy;
        protected IModelCache<VEcuProxy> mpEcuProxyCache;
        /// <summary>
        /// Holds the link to another item.
        /// </summary>
        protected ILink mpLink;
 
        #endregion
    }
}
