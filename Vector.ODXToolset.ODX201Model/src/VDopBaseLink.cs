/*
 * A link from one element to a DOP base, given as an ODX link or an SNREF, whose target is
 * resolved on demand. HasDopBase finds the target through a per-link model cache created by the
 * root's cache factory. For ODX links the target is resolved at once; for SNREFs a resolver
 * callback looks up the short name in a given layer context. The resolved target is kept per
 * thread, so GetDopBase returns what the calling thread last resolved or set. Replacing the link
 * detaches the old one from its target's reference list.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Threading;

namespace Vector.ODXToolset.ODX201Model
{
    [Serializable]
    public class VDopBaseLink : VOdxElement
    {
        /// <summary>
        /// ThreadLocal cannot be serialized. After deserialization the field is created again.
        /// </summary>
        [NonSerialized]
        protected ThreadLocal<VDopBase> mpDopBase = null;
        /// <summary>
        /// Replaced whenever HasDopBase misses. Each cache is built for the context passed on that
        /// call.
        /// </summary>
        protected IModelCache<VDopBase, VDiagLayer> mpDopBaseCache = null;
        protected ILink mpLink = null;

        [OnDeserialized]
        private void OnDopBaseLinkDeserialized(StreamingContext iContext)
        {
            if (mpDopBase == null)
            {
                mpDopBase = new ThreadLocal<VDopBase>();
            }
        }

        public VDopBaseLink(VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum)
            : base(iOdxElement)
        {
            mpDopBase = new ThreadLocal<VDopBase>();
            SetOdxTag(iOdxTagEnum);
            SetRootElement(iOdxElement.GetRootElement());
        }

        public VDopBaseLink(VDopBaseLink iRhs, VOdxElement iParent)
            : base(iRhs, iParent)
        {
            // The copy gets its own ThreadLocal instance, so a target resolved on one of them is
            // not seen by the other.
            mpDopBase = new ThreadLocal<VDopBase>();
            if (iRhs.HasLink())
            {
                var link = iRhs.GetLink().CloneLink(this);
                InnerSetLink(link);
            }
        }

        public VDopBaseLink Clone(VOdxElement iParent)
        {
            return new VDopBaseLink(this, iParent);
        }

        /// <summary>
        /// Returns only the value stored on the calling thread. A thread that has not run
        /// HasDopBase or SetDopBase gets null.
        /// </summary>
        public VDopBase GetDopBase()
        {
            return this.mpDopBase.Value;
        }

        public bool SetDopBase(VDopBase iDopBase, VOdxlink.VLinkType linkType)
        {
            bool setSuccessfully = this.InnerSetDopBase(iDopBase, linkType);
            this.OnChanged();
            return setSuccessfully;
        }

        /// <summary>
        /// The thread-local value is always updated. The link target is changed only for ODX links,
        /// and the call returns SetReferencable's result; for an SNREF or no link it returns false
        /// even though the local value was set.
        /// </summary>
        private bool InnerSetDopBase(VDopBase iDopBase, VOdxlink.VLinkType linkType)
        {
            this.mpDopBase.Value = iDopBase;

            if (this.HasLink() && this.GetLink().IsOdxlink())
            {
                var odxLink = this.GetLink() as VOdxlink;
                if (odxLink != null)
                {
                    return odxLink.SetReferencable(iDopBase, linkType);
                }
            }

            return false;
        }

        public bool HasDopBase()
        {
            return this.HasDopBase(null);
        }

        /// <summary>
        /// A first cache probe runs without the lock as a fast path, then it is repeated under the
        /// lock so only one thread builds a new cache. On every path the result is written to the
        /// thread-local, so GetDopBase on this thread agrees with the answer. HasDopBase() passes a
        /// null context.
        /// </summary>
        public bool HasDopBase(VDiagLayer iContext)
        {
            VDopBase dopBase = null;
            if (mpDopBaseCache != null && mpDopBaseCache.TryGetResult(iContext, out dopBase))
            {
                this.mpDopBase.Value = dopBase;
                return !(dopBase == null);
            }

            lock (this)
            {
                if (mpDopBaseCache != null && mpDopBaseCache.TryGetResult(iContext, out dopBase))
                {
                    this.mpDopBase.Value = dopBase;
                    return !(dopBase == null);
                }

                if (HasLink() && GetLink().IsSnref())
                {
                    mpDopBaseCache = GetRootElement().GetModelCacheFactory()
                        .CreateSnRefModelCache(this, iContext, x =>
                        {
                            // Monitor locks are re-entrant on the same thread, so this does not
                            // block when the cache runs the callback inside the outer lock.
                            lock (this)
                            {
                                var snrefResolver = GetRootElement().GetSnrefResolver();
                                if (snrefResolver != null)
                                {
                                    var snref = GetLink() as VSnref;
                                    var newDopBase = snrefResolver.ResolveDopBaseSnref(snref.GetShortName(), x);
                                    // The link here is an SNREF, so this call only stores the
                                    // result in the thread-local value.
                                    InnerSetDopBase(newDopBase, VOdxlink.VLinkType.endLinkType);
                                    return newDopBase;
                                }

                                return null;
                            }
                        });

                    mpDopBaseCache.TryGetResult(iContext, out dopBase);
                }
                if (HasLink() && GetLink().IsOdxlink())
                {
                    var odxLink = GetLink() as VOdxlink;
                    if (odxLink != null)
                    {
                        // For ODX links the target is resolved immediately. The cache then holds
                        // that result, including null when resolution fails.
                        dopBase = null;
                        if (odxLink.Resolve())
                        {
                            dopBase = odxLink.GetReferencable() as VDopBase;
                        }
                    }
                    mpDopBaseCache = GetRootElement().GetModelCacheFactory().CreateRefModelCache(this, iContext, dopBase);
                }

                this.mpDopBase.Value = dopBase;
                return !(dopBase == null);
            }
        }

        public ILink GetLink()
        {
            return mpLink;
        }

        public void SetLink(ILink iLink)
        {
            this.InnerSetLink(iLink);
            this.OnChanged();
        }

        /// <summary>
        /// The old link is detached from its target's References before being replaced. The new
        /// link is not registered with any target here.
        /// </summary>
        private void InnerSetLink(ILink iLink)
        {
            if (this.HasLink() && this.GetLink().IsOdxlink() && this.GetLink().GetAsOdxlink().HasReferencable())
            {
                var oldReferencable = this.GetLink().GetAsOdxlink().GetReferencable();
                oldReferencable.References().Remove(this.GetLink().GetAsOdxlink());
            }

            this.mpLink = iLink;
        }

        public bool HasLink()
        {
            return !(mpLink == null);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            visitor.VisitDopBaseLink(this);
        }

        /// <summary>
        /// Every child tag is refused.
        /// </summary>
        public override bool HandleTag(VOdxTagEnum iTagEnum, VOdxElement iElementName)
        {
            return false;
        }
    }
}
