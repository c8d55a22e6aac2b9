/*
 * Stands in for a DTC by holding a link instead of the DTC itself. SetLink installs a link and
 * first detaches the previous one from its target's References. HasDtc resolves a VOdxlink once
 * and has the root's model cache factory build a cache around the result. It also copies that
 * result into a thread-local field that GetDtc reads. GetDtc returns only this thread-local value,
 * so a thread sees a DTC only after it has called HasDtc or SetDtc itself.
 */
namespace Vector.ODXToolset.ODX201Model
{
    using System;
    using System.Runtime.Serialization;
    using System.Threading;

    [Serializable]
    public class VDtcLink : VOdxElement, IDtcProxy
    {
        /// <summary>
        /// The thread-local cache is not serialized, so it is created again after
        /// deserialization.
        /// </summary>
        [NonSerialized]
        protected ThreadLocal<VDtc> mpDtc;
        /// <summary>
        /// Created by HasDtc the first time it finds a VOdxlink; it holds the resolved DTC, which
        /// may be null.
        /// </summary>
        protected IModelCache<VDtc> mpDtcCache;
        /// <summary>
        /// Any ILink may be held, but only a VOdxlink can be resolved to a DTC or given one.
        /// </summary>
        protected ILink mpLink;

        [OnDeserialized]
        private void OnDeserializedDtc(StreamingContext iContext)
        {
            this.mpDtc = new ThreadLocal<VDtc>();
        }

        public VDtcLink(VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum)
          : base(iOdxElement)
        {
            this.mpDtc = new ThreadLocal<VDtc>();
            this.SetOdxTag(iOdxTagEnum);
            this.SetRootElement(iOdxElement.GetRootElement());
        }

        /// <summary>
        /// The copy gets its own per-thread value, so a DTC resolved on one object is not
        /// visible through the other; the link itself is cloned.
        /// </summary>
        public VDtcLink(VDtcLink iRhs, VOdxElement iParent)
          : base((VOdxElement)iRhs, iParent)
        {
            this.mpDtc = new ThreadLocal<VDtc>();
            if (!iRhs.HasLink())
                return;
            ILink iLink = iRhs.GetLink().CloneLink((VOdxElement)this);
            this.InnerSetLink(iLink);
        }

        public VDtcLink Clone(VOdxElement iParent)
        {
            return new VDtcLink(this, iParent);
        }

        public IDtcProxy CloneDtcProxy(VOdxElement iParent)
        {
            return (IDtcProxy)this.Clone(iParent);
        }

        public VDtc GetDtc()
        {
            return this.mpDtc.Value;
        }

        /// <summary>
        /// Returns the VOdxlink's SetReferencable result, or false when no VOdxlink is held. The
        /// thread-local DTC is set in either case.
        /// </summary>
        public bool SetDtc(VDtc iDtc, VOdxlink.VLinkType linkType)
        {
            bool link = this.InnerSetDtc(iDtc, linkType);
            this.OnChanged();
            return link;
        }

        private bool InnerSetDtc(VDtc iDtc, VOdxlink.VLinkType linkType)
        {
            this.mpDtc.Value = iDtc;
            if (this.HasLink() && this.GetLink().IsOdxlink())
            {
                VOdxlink iRhs = this.GetLink() as VOdxlink;
                if (iRhs != null)
                    return iRhs.SetReferencable((IReferencable)iDtc, linkType);
            }
            return false;
        }

        /// <summary>
        /// The cache is read once without the lock and again under lock(this), so only one thread
        /// builds it. Without a VOdxlink no cache is created, the thread-local is set to null and
        /// the method returns false, which also overwrites a DTC stored earlier by SetDtc on this
        /// thread. A failed Resolve still creates a cache, holding null.
        /// </summary>
        public bool HasDtc()
        {
            VDtc vdtc = (VDtc)null;
            if (this.mpDtcCache != null && this.mpDtcCache.TryGetResult(out vdtc))
            {
                this.mpDtc.Value = vdtc;
                return vdtc != null;
            }
            lock (this)
            {
                if (this.mpDtcCache != null && this.mpDtcCache.TryGetResult(out vdtc))
                {
                    this.mpDtc.Value = vdtc;
                    return vdtc != null;
                }
                if (this.HasLink() && this.GetLink().IsOdxlink())
                {
                    VOdxlink asOdxlink = this.GetLink() as VOdxlink;
                    if (asOdxlink != null)
                    {
                        vdtc = (VDtc)null;
                        if (asOdxlink.Resolve())
                            vdtc = asOdxlink.GetReferencable() as VDtc;
                    }
                    this.mpDtcCache = this.GetRootElement().GetModelCacheFactory().CreateRefModelCache<VDtc>((VOdxElement)this, vdtc);
                }
                this.mpDtc.Value = vdtc;
                return vdtc != null;
            }
        }

        public ILink GetLink()
        {
            return this.mpLink;
        }

        public void SetLink(ILink iLink)
        {
            this.InnerSetLink(iLink);
            this.OnChanged();
        }

        /// <summary>
        /// Before the field changes, the old VOdxlink is removed from the References collection of
        /// the element it resolved to, so that element no longer lists it.
        /// </summary>
        private void InnerSetLink(ILink iLink)
        {
            if (this.HasLink() && this.GetLink().IsOdxlink() && this.GetLink().GetAsOdxlink().HasReferencable())
            {
                IReferencable asOdxlink = (IReferencable)this.GetLink().GetAsOdxlink().GetReferencable();
                asOdxlink.References().Remove(this.GetLink().GetAsOdxlink());
            }
            this.mpLink = iLink;
        }

        public bool HasLink()
        {
            return this.mpLink != null;
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            visitor.VisitDtcLink(this);
        }

        /// <summary>
        /// Reports whether the held link is a VOdxlink, not merely that this object is a link.
        /// </summary>
        public bool IsDtcRef()
        {
            return this.mpLink.IsOdxlink();
        }

        public VDtcLink GetAsDtcRef()
        {
            return this;
        }

        public bool IsDtc()
        {
            return false;
        }

        public VDtc GetAsDtc()
        {
            return (VDtc)null;
        }

        public override bool HandleTag(VOdxTagEnum iTagEnum, VOdxElement iElementName)
        {
            return false;
        }
    }
}
