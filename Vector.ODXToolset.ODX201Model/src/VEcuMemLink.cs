namespace Vector.ODXToolset.ODX201Model
{
    using System;
    using System.Runtime.Serialization;
    using System.Threading;

    /// <summary>
    /// Represents the common base class for element <c>&lt;ECU-MEM-REF&gt;</c>.
    /// </summary>
    [Serializable]
    public class VEcuMemLink : VOdxElement
    {
        #region Construction

        /// <summary>Instantiates a new instance of class <see cref="VEcuMemLink"/>.</summary>
        /// <param name="iOdxElement">The parent element.</param>
        /// <param name="iOdxTagEnum">The <see cref="VOdxTagEnum" /> value to assign to this element.</param>
        public VEcuMemLink(VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum)
            : base(iOdxElement)
        {
            // The resolved target is held per thread, so a target resolved on one thread is not
            // visible through GetEcuMem on another.
            this.mpEcuMem = new ThreadLocal<VEcuMem>();
            this.SetOdxTag(iOdxTagEnum);
            this.SetRootElement(iOdxElement.GetRootElement());
        }

        /// <summary>Instantiates a new copy of the <paramref name="iRhs"/>.</summary>
        /// <param name="iRhs">The object to copy.</param>
        /// <param name="iParent">The new parent to assign to this instance.</param>
        public VEcuMemLink(VEcuMemLink iRhs, VOdxElement iParent)
            : base(iRhs, iParent)
        {
            // The copy gets its own per-thread holder, so setting the target on one does not
            // change it for the other.
            this.mpEcuMem = new ThreadLocal<VEcuMem>();
            if (iRhs.HasLink() == true)
            {
                // The link itself is cloned with this element as owner; InnerSetLink is used so
                // the copy raises no change notice.
                ILink lLink = iRhs.GetLink().CloneLink(this);
                this.InnerSetLink(lLink);
            }
        }

        #endregion
        #region Public Methods

        /// <summary>Instantiates a new copy of this <see cref="VEcuMemLink"/>.</summary>
        /// <param name="iParent">The new parent to assign to the copy.</param>
        /// <returns>Deep copy of this instance.</returns>
        public VEcuMemLink Clone(VOdxElement iParent)
        {
            return new VEcuMemLink(this, iParent);
        }

        /// <summary>
        /// Gets the <see cref="VEcuMem"/> this instance points to.
        /// </summary>
        /// <returns>The referenced <see cref="VEcuMem"/>, <c>null</c> if no referencable is referenced.</returns>
        public VEcuMem GetEcuMem()
        {
            // This returns only what was set or resolved on the current thread; call HasEcuMem
            // first to resolve through the link.
            return this.mpEcuMem.Value;
        }

        /// <summary>
        /// Sets the <see cref="VEcuMem"/> this instance points to.
        /// </summary>
        /// <param name="iEcuMem">The <see cref="VEcuMem"/> to be referenced. <c>null</c> if no referencable shall be referenced.</param>
        /// <param name="linkType">Specifies how the link shall apply to <paramref name="iEcuMem"/>. Use <see cref="VOdxlink.VLinkType.LR_AS_ID_REF"/> to derive the
        /// link type from <paramref name="iEcuMem"/>.</param>
        /// <returns><c>true</c> if the oldLink was changed; <c>false</c> otherwise.</returns>
        public bool SetEcuMem(VEcuMem iEcuMem, VOdxlink.VLinkType linkType)
        {
            var oldValue = this.InnerSetEcuMem(iEcuMem, linkType);
            this.OnChanged();
            return oldValue;
        }

        private bool InnerSetEcuMem(VEcuMem iEcuMem, VOdxlink.VLinkType linkType)
        {
            // The per-thread value is updated even when there is no ODX link to update; the return
            // value then is false.
            this.mpEcuMem.Value = iEcuMem;
            if (this.HasLink() == true && this.GetLink().IsOdxlink() == true)
            {
                VOdxlink lLink = this.GetLink() as VOdxlink;
                if (lLink != null)
                {
                    return lLink.SetReferencable(iEcuMem, linkType);
                }
            }
            return false;
        }

        /// <summary>
        /// Determines whether this instance has a <see cref="VEcuMem"/>.
        /// </summary>
        /// <returns><c>true</c> if this instance has a <see cref="VEcuMem"/>; otherwise <c>false</c>.</returns>
        public bool HasEcuMem()
        {
            VEcuMem lEcuMem = null;
            // Fast path without locking: a cached result, including a cached null, answers the
            // call and also fills this thread's value.
            if (this.mpEcuMemCache !=null && this.mpEcuMemCache.TryGetResult(out lEcuMem) == true)
            {
                this.mpEcuMem.Value = lEcuMem;
                return lEcuMem != null;
            }
            lock (this)
            {
                // Checked again under the lock because another thread may have built the cache
                // while this one waited.
                if (this.mpEcuMemCache != null && this.mpEcuMemCache.TryGetResult(out lEcuMem) == true)
                {
                    this.mpEcuMem.Value = lEcuMem;
                    return lEcuMem != null;
                }
                if (this.HasLink() == true && this.GetLink().IsOdxlink() == true)
                {
                    VOdxlink lOdxLink = this.GetLink() as VOdxlink;
                    if (lOdxLink != null)
                    {
                        // A link that fails to resolve or points to something other than a VEcuMem
                        // gives null, and that null is cached as well.
                        lEcuMem = null;
                        if (lOdxLink.Resolve() == true)
                        {
                            lEcuMem = lOdxLink.GetReferencable() as VEcuMem;
                        }
                    }
                    // A cache is created only for an ODX link; other link kinds resolve to null on
                    // every call and are never cached.
                    this.mpEcuMemCache = this.GetRootElement().GetModelCacheFactory().CreateRefModelCache<VEcuMem>(this, lEcuMem);
                }
                this.mpEcuMem.Value = lEcuMem;
                return lEcuMem != null;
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
            // The old link is removed from its target's reference list before it is replaced, so
            // the target keeps no stale back-reference. The cache from HasEcuMem is not reset
            // here.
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
        private void OnEcuMemLinkDeserialized(StreamingContext iContext)
        {
            this.mpEcuMem = new ThreadLocal<VEcuMem>();
        }

        #endregion
        #region Inherited Methods
     
        /// <inheritdoc />
        public override void Accept(VOdxElementVisitor visitor)
        {
            visitor.VisitEcuMemLink(this);
        }

        /// <inheritdoc />
        public override bool HandleTag(VOdxTagEnum iTagEnum, VOdxElement iElementName)
        {
            return false;
        }

        #endregion
        #region Protected Data
        /// <summary>Holds the referenced <see cref="VEcuMem"/> per thread.</summary>
        [NonSerialized]
        protected ThreadLocal<VEcuMem> mpEcuMem;
        protected IModelCache<VEcuMem> mpEcuMemCache;
        /// <summary>
        /// Holds the link to another item.
        /// </summary>
        protected ILink mpLink;
 
        #endregion
    }
}
