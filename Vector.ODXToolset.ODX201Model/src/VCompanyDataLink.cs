/*
 * Holds a reference from an ODX element to company data: an ILink that may be an ODX link, and the
 * company data that link resolves to. The resolved object is kept per thread in a ThreadLocal. A
 * model cache, created from the root element's cache factory, stores the resolution result so
 * later HasCompanyData calls on any thread can skip resolving. GetCompanyData only reads the
 * calling thread's slot, so a thread sees a value only after it has called HasCompanyData or
 * SetCompanyData. Replacing the link first detaches the old ODX link from its target's reference
 * list.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Threading;

namespace Vector.ODXToolset.ODX201Model
{
    [Serializable]
    public class VCompanyDataLink
        : VOdxElement
    {
        /// <summary>
        /// Not serialized, so it is assigned again after deserialization.
        /// </summary>
        [NonSerialized]
        protected ThreadLocal<VCompanyData> mpCompanyData;

        /// <summary>
        /// Stays null until HasCompanyData resolves an ODX link under the lock; after that, every
        /// thread reads its result on the fast path.
        /// </summary>
        protected IModelCache<VCompanyData>
            mpCompanyDataCache = null;

        /// <summary>
        /// The link as parsed or set; while it is null, HasLink is false and company data can never
        /// be resolved.
        /// </summary>
        protected ILink mpLink;

        public VCompanyDataLink(VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum)
            : base(iOdxElement)
        {
            // A fresh ThreadLocal starts with a null Value on every thread.
            mpCompanyData = new ThreadLocal<VCompanyData>();
            SetOdxTag(iOdxTagEnum);
            SetRootElement(iOdxElement.GetRootElement());
        }

        public VCompanyDataLink(VCompanyDataLink iRhs, VOdxElement iParent)
            : base(iRhs, iParent)
        {
            // The clone gets its own per-thread holder, so setting company data on either
            // object does not change what the other returns.
            mpCompanyData = new ThreadLocal<VCompanyData>();
            // Company data and the cache are not copied, so the clone resolves its own link on its
            // first HasCompanyData call. InnerSetLink is used instead of SetLink so cloning raises
            // no change notification; mpLink is still null here, so its cleanup step does nothing.
            if (iRhs.HasLink())
            {
                ILink clonedLink = iRhs.GetLink().CloneLink(this);
                this.InnerSetLink(clonedLink);
            }
        }

        [OnDeserialized]
        private void OnCompanyDataLinkDeserialized(StreamingContext iContext)
        {
            // The ThreadLocal is not serialized, so without this step the first read or write of
            // company data on a deserialized object would throw a NullReferenceException.
            mpCompanyData = new ThreadLocal<VCompanyData>();
        }

        public VCompanyDataLink Clone(VOdxElement iParent)
        {
            return new VCompanyDataLink(this, iParent);
        }

        public VCompanyData GetCompanyData()
        {
            // Returns null on a thread that has not yet run HasCompanyData or SetCompanyData.
            return mpCompanyData.Value;
        }

        public bool SetCompanyData(VCompanyData iCompanyData,
            VOdxlink.VLinkType linkType)
        {
            // OnChanged is raised even when the link is not an ODX link and the result is false.
            bool isContentModified = InnerSetCompanyData(iCompanyData, linkType);
            this.OnChanged();
            return isContentModified;
        }

        private bool InnerSetCompanyData(VCompanyData iCompanyData,
            VOdxlink.VLinkType linkType)
        {
            // Only the calling thread's slot changes; other threads keep the values they already
            // hold.
            mpCompanyData.Value = iCompanyData;
            if ((this.HasLink())
                && (this.GetLink().IsOdxlink()))
            {
                VOdxlink odxLink = this.GetLink() as VOdxlink;
                if (odxLink != null)
                {
                    // The ODX link's own result is passed back as the content-modified flag.
                    return odxLink.SetReferencable(iCompanyData, linkType);
                }
            }
            return false;
        }

        public bool HasCompanyData()
        {
            // use cached data if available
            VCompanyData cachedCompanyData = null;
            // Fast path without locking: a filled cache answers at once and also fills this
            // thread's slot.
            if ((mpCompanyDataCache != null)
                && (mpCompanyDataCache.TryGetResult(out cachedCompanyData)))
            {
                mpCompanyData.Value = cachedCompanyData;  // local thread caching
                return cachedCompanyData != null;
            }

            // Checked a second time under the lock because another thread may have created the
            // cache after the first check.
            lock (this)
            {
                // check the cache again, it may have been filled meanwhile
                if ((mpCompanyDataCache != null)
                    && (mpCompanyDataCache.TryGetResult(out cachedCompanyData)))
                {
                    mpCompanyData.Value = cachedCompanyData;  // local thread caching
                    return cachedCompanyData != null;
                }

                // try to resolve the odxlink
                if (HasLink() && GetLink().IsOdxlink())
                {
                    VOdxlink odxLink = this.GetLink() as VOdxlink;
                    if (odxLink != null)
                    {
                        cachedCompanyData = null;
                        // If resolving fails, null is cached, so later calls return false without
                        // trying again.
                        if (odxLink.Resolve())
                        {
                            cachedCompanyData =
                                odxLink.GetReferencable() as VCompanyData;
                        }
                    }

                    // A cache is created only for ODX links, so for a link of another kind this
                    // locked path runs again on every call.
                    mpCompanyDataCache = GetRootElement().GetModelCacheFactory().
                        CreateRefModelCache(this, cachedCompanyData);
                }

                mpCompanyData.Value = cachedCompanyData; // local thread caching
                return cachedCompanyData != null;
            }
        }

        public ILink GetLink()
        {
            return mpLink;
        }

        public void SetLink(ILink iLink)
        {
            InnerSetLink(iLink);
            this.OnChanged();
        }

        private void InnerSetLink(ILink iLink)
        {
            // first clean up old odxlink, if existing
            if (HasLink() && GetLink().IsOdxlink() &&
                GetLink().GetAsOdxlink().HasReferencable())
            {
                // Removing the old link from its target's References keeps the target from listing
                // a link this object no longer holds.
                IReferencable refRefable = GetLink().GetAsOdxlink().GetReferencable();
                refRefable.References().Remove(GetLink().GetAsOdxlink());
            }

            mpLink = iLink;
        }

        public bool HasLink()
        {
            return !(mpLink == null);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            visitor.VisitCompanyDataLink(this);
        }

        public override bool HandleTag(VOdxTagEnum iTagEnum, VOdxElement iElementName)
        {
            // Company data links take no child elements, so every tag is reported as unhandled.
            return false;
        }
    }
}
