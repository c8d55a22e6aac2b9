/*
 * Points from one element to a multiple-ECU job through an ILink and serves as the job choice of
 * IMultipleEcuJobRefDiagCommRefChoice; its diag-comm members answer false and null. The resolved
 * job is kept per thread in a ThreadLocal and, after resolution, in a model cache from the root's
 * cache factory. HasMultipleEcuJob resolves on demand: it tries the cache without locking,
 * rechecks under a lock, then resolves the ODX link and stores the result in both places.
 * GetMultipleEcuJob only reads the calling thread's slot, so it returns null on a thread that has
 * not called HasMultipleEcuJob or SetMultipleEcuJob.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Threading;
namespace Vector.ODXToolset.ODX201Model
{
    [Serializable]
    
    public class VMultipleEcuJobLink : VOdxElement, IMultipleEcuJobRefDiagCommRefChoice
    {
        /// <summary>
        /// Created only when HasMultipleEcuJob runs while an ODX link is present; otherwise it
        /// stays null.
        /// </summary>
        protected IModelCache<VMultipleEcuJob> mpMultipleEcuJobCache;

        /// <summary>
        /// The thread-local is not serialized, so it is created anew after deserialization.
        /// </summary>
        [NonSerialized]
        protected ThreadLocal<VMultipleEcuJob> mpMultipleEcuJob;
        [OnDeserialized]
        private void OnDeserializedMultipleEcuJobLink(StreamingContext context)
        {
            this.mpMultipleEcuJob = new ThreadLocal<VMultipleEcuJob>();
        }
        protected ILink mpLink;

        public VMultipleEcuJobLink(VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum)
            : base(iOdxElement)
        {
            this.mpMultipleEcuJob = new ThreadLocal<VMultipleEcuJob>();
            SetOdxTag(iOdxTagEnum);
            SetRootElement(iOdxElement.GetRootElement());
        }

        public VMultipleEcuJobLink(VMultipleEcuJobLink iRhs, VOdxElement iParent)
            : base(iRhs, iParent)
        {
            // The copy gets its own thread-local, so a job set on one object is not seen
            // through the other.
            this.mpMultipleEcuJob = new ThreadLocal<VMultipleEcuJob>();
            // The link is cloned with this object as its owner. The cache is not copied, so the
            // copy resolves its job anew.
            if (iRhs.HasLink())
            {
                 ILink cLink = iRhs.GetLink().CloneLink(this);
                 this.InnerSetLink(cLink);
            }
        }

        public VMultipleEcuJobLink Clone(VOdxElement iParent)
        {
            return new VMultipleEcuJobLink(this, iParent);
        }

        public IMultipleEcuJobRefDiagCommRefChoice CloneMultipleEcuJobRefDiagCommRefChoice(VOdxElement iParent)
        {
            return Clone(iParent);
        }

        public VMultipleEcuJob GetMultipleEcuJob()
        {
            return mpMultipleEcuJob.Value;
        }

        public bool SetMultipleEcuJob(VMultipleEcuJob iMultipleEcuJob, VOdxlink.VLinkType linkType)
        {
            // OnChanged fires even when no link took the job and false is returned.
            bool ret = this.InnerSetMultipleEcuJob(iMultipleEcuJob, linkType);
            this.OnChanged();
            return ret;
        }
        private bool InnerSetMultipleEcuJob(VMultipleEcuJob iMultipleEcuJob, VOdxlink.VLinkType linkType)
        {
            // The thread slot is set first, whether or not a link exists. The result is true only
            // when an ODX link accepts the job through SetReferencable.
            mpMultipleEcuJob.Value = iMultipleEcuJob;

            if (this.HasLink() && this.GetLink().IsOdxlink())
            {
                VOdxlink pOdxlink = this.GetLink() as VOdxlink;
                if (pOdxlink != null)
                {
                   return pOdxlink.SetReferencable(iMultipleEcuJob, linkType);
                }
            }
            return false;
        }

        public bool HasMultipleEcuJob()
        {
            VMultipleEcuJob mpMultipleEcuJob = null;
            // Fast path without a lock: a cache hit refreshes this thread's slot and answers from
            // the cached job, which may be null.
            if (mpMultipleEcuJobCache != null && mpMultipleEcuJobCache.TryGetResult(out mpMultipleEcuJob))
            {
                this.mpMultipleEcuJob.Value = mpMultipleEcuJob;
                return mpMultipleEcuJob != null;
            }
            lock (this)
            {
                // The cache is checked again under the lock, so a thread that waited here uses a
                // result that another thread has just cached.
                if (mpMultipleEcuJobCache != null && mpMultipleEcuJobCache.TryGetResult(out mpMultipleEcuJob))
                {
                    this.mpMultipleEcuJob.Value = mpMultipleEcuJob;
                    return mpMultipleEcuJob != null;
                }
                if (this.HasLink() && this.GetLink().IsOdxlink())
                {
                    VOdxlink pOdxlink = this.GetLink() as VOdxlink;
                    if (pOdxlink != null)
                    {
                        mpMultipleEcuJob = null;
                        // If Resolve fails or the target is not a VMultipleEcuJob, null is cached.
                        // Later calls then answer false from the cache as long as TryGetResult
                        // returns that null.
                        if (pOdxlink.Resolve())
                        {
                            mpMultipleEcuJob = pOdxlink.GetReferencable() as VMultipleEcuJob;
                        }
                    }
                    mpMultipleEcuJobCache = GetRootElement().GetModelCacheFactory().CreateRefModelCache<VMultipleEcuJob>(this, mpMultipleEcuJob);
                }
                // Without an ODX link no cache is created and null is stored, so every later call
                // takes the lock and checks again.
                this.mpMultipleEcuJob.Value = mpMultipleEcuJob;
                return mpMultipleEcuJob != null;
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

        private void InnerSetLink(ILink iLink)
        {
            // Before the link is replaced, the old ODX link is removed from the References
            // collection of the element it pointed at, so that element no longer lists it.
            if (this.HasLink() && this.GetLink().IsOdxlink() && this.GetLink().GetAsOdxlink().HasReferencable())
            {
                IReferencable iReferencable = this.GetLink().GetAsOdxlink().GetReferencable();
                iReferencable.References().Remove(this.GetLink().GetAsOdxlink());
            }
            mpLink = iLink;
        }

        public bool HasLink()
        {
            return mpLink != null;
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            visitor.VisitMultipleEcuJobLink(this);
        }

        /// <summary>
        /// This type is always a multiple ECU job reference, whatever kind of link it uses.
        /// </summary>
        public bool IsMultipleEcuJobRef()
        {
            return true;
        }

        public VMultipleEcuJobLink GetAsMultipleEcuJobRef()
        {
            return this;
        }

        public bool IsDiagCommRef()
        {
            return false;
        }

        public VDiagCommLink GetAsDiagCommRef()
        {
            return null;
        }

        #region VOdxParsable Member

        public override Boolean HandleTag(VOdxTagEnum iTagEnum, VOdxElement iElementName)
        {
            return false;
        }

        #endregion

    }
}
