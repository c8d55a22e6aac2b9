using System;

namespace Vector.ODXToolset.ODX201Model
{
    [Serializable]
    public class VLogicalLinkLink : VOdxElement
    {
        /// <summary>
        /// Contains the link target as odx link.
        /// </summary>
        [NonSerialized]
        protected System.Threading.ThreadLocal<VLogicalLink> mpLogicalLink;

        /// <summary>
        /// Set on the first HasLogicalLink call that finds an odx link; a failed resolution is
        /// cached as null.
        /// </summary>
        protected IModelCache<VLogicalLink> mpLogicalLinkCache;

        /// <summary>
        /// Contains the generic link.
        /// </summary>
        protected ILink mpLink;

        [System.Runtime.Serialization.OnDeserialized]
        private void OnDeserializedLogicalLink(System.Runtime.Serialization.StreamingContext iContext)
        {
            mpLogicalLink = new System.Threading.ThreadLocal<VLogicalLink>();
        }

        public VLogicalLinkLink(VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum)
            : base(iOdxElement)
        {
            mpLogicalLink = new System.Threading.ThreadLocal<VLogicalLink>();
            this.SetOdxTag(iOdxTagEnum);
            this.SetRootElement(iOdxElement.GetRootElement());
        }

        public VLogicalLinkLink(VLogicalLinkLink iRhs, VOdxElement iParent)
            : base(iRhs, iParent)
        {
            // Each instance gets its own per-thread holder, so the stored logical link is not
            // shared with the source.
            mpLogicalLink = new System.Threading.ThreadLocal<VLogicalLink>();
            
            if (iRhs.HasLink())
            {
                // The link is cloned with this element as its owner.
                ILink clonedLink = iRhs.GetLink().CloneLink(this);
                InnerSetLink(clonedLink);
            }
        }

        public VLogicalLinkLink Clone(VOdxElement iParent)
        {
            return new VLogicalLinkLink(this, iParent);
        }

        #region LogicalLink
        /// <summary>
        /// Gets the LogicalLink.
        /// </summary>
        public VLogicalLink GetLogicalLink()
        {
            return mpLogicalLink.Value;
        }

        /// <summary>
        /// Sets the LogicalLink attribute
        /// </summary>
        public bool SetLogicalLink(VLogicalLink iLogicalLink, VOdxlink.VLinkType linkType)
        {
            var result = InnerSetLogicalLink(iLogicalLink, linkType);
            this.OnChanged();
            return result;
        }
        
        private bool InnerSetLogicalLink(VLogicalLink iLogicalLink, VOdxlink.VLinkType linkType)
        {
            // The value is stored even when there is no odx link to accept it and the method
            // returns false.
            this.mpLogicalLink.Value = iLogicalLink;

            if (HasLink() && GetLink().IsOdxlink())
            {
                VOdxlink odxLink = GetLink() as VOdxlink;

                if (odxLink != null)
                {
                    return odxLink.SetReferencable(iLogicalLink, linkType);
                }
            }

            return false;
        }

        /// <summary>
        /// Returns whether the mpLogicalLink is not NULL.
        /// </summary>
        /// <returns>True if mpLogicalLink is set otherwise false.</returns>
        public bool HasLogicalLink()
        {
            VLogicalLink logicalLink = null;
            // Fast path without the lock: a cached result, null or not, is copied into this
            // thread's slot.
            if (mpLogicalLinkCache != null && mpLogicalLinkCache.TryGetResult(out logicalLink))
            {
                mpLogicalLink.Value = logicalLink;
                return (logicalLink != null);
            }
            // do not walk into the target of the link unless it is requested.
            // this happens first when HasLogicalLink is called.
            lock (this)
            {
                // Checked again under the lock so that only one thread resolves the link and
                // creates the cache.
                if (mpLogicalLinkCache != null && mpLogicalLinkCache.TryGetResult(out logicalLink))
                {
                    mpLogicalLink.Value = logicalLink;
                    return (logicalLink != null);
                }

                // Without an odx link no cache is created, so later calls run this block again and
                // store null.
                if (this.HasLink() && this.GetLink().IsOdxlink())
                {
                    var odxLink = this.GetLink() as VOdxlink;

                    if (odxLink != null)
                    {
                        logicalLink = null;

                        if (odxLink.Resolve())
                        {
                            logicalLink = odxLink.GetReferencable() as VLogicalLink;
                        }
                    }

                    mpLogicalLinkCache = this.GetRootElement().GetModelCacheFactory().CreateRefModelCache<VLogicalLink>(this, logicalLink);
                }

                mpLogicalLink.Value = logicalLink;
                return (logicalLink != null);
            }
        }
        #endregion LogicalLink

        #region Link
        /// <summary>
        /// Returns the link.
        /// </summary>
        public ILink GetLink()
        {
            return mpLink;
        }

        /// <summary>
        /// Sets the link.
        /// </summary>
        public void SetLink(ILink iLink)
        {
            InnerSetLink(iLink);
            this.OnChanged();
        }
        
        private void InnerSetLink(ILink iLink)
        {
            // The old odx link is removed from its target's reference list before the field is
            // overwritten.
            if (HasLink() && GetLink().IsOdxlink() && GetLink().GetAsOdxlink().HasReferencable())
            {
                IReferencable referenced = GetLink().GetAsOdxlink().GetReferencable();
                referenced.References().Remove(GetLink().GetAsOdxlink());
            }

            this.mpLink = iLink;
        }

        /// <summary>
        /// Returns wheter there is a link.
        /// </summary>
        /// <returns>True if ther is a link otherwise false.</returns>
        public bool HasLink()
        {
            return (this.mpLink != null);
        }
        #endregion Link

        public override void Accept(VOdxElementVisitor visitor)
        {
            visitor.VisitLogicalLinkLink(this);
        }

        public override bool HandleTag(VOdxTagEnum iTagEnum, VOdxElement iElementName)
        {
            return false;
        }
    }
}
