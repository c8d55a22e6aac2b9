/*
 * Models a DIAGCOMM-REF: it owns a link that is either an ODXLINK or an SNREF, and resolves it to
 * a VDiagComm within a context layer. HasDiagComm(context) is the resolution entry point: it
 * checks a model cache first, and on a miss it builds a cache under a lock. For an SNREF, the
 * cache calls ResolveSnref by short name for each context, while for an ODXLINK the link is
 * resolved once and that fixed result is cached. The result goes into a thread-local slot, so
 * GetDiagComm returns what the last HasDiagComm or SetDiagComm stored on the calling thread.
 * Through the proxy and choice interfaces the element reports itself as a diag comm reference.
 */
using System.Collections.Generic;
using System;

namespace Vector.ODXToolset.ODX201Model
{
    /// <summary>
    /// Class representation for element DIAGCOMM-REF.
    /// </summary>
    [Serializable]
    public class VDiagCommLink : VOdxElement, IDiagCommProxy, IMultipleEcuJobRefDiagCommRefChoice
    {
        /// <summary>
        /// The resolved target is held per thread, because resolving against different context
        /// layers on different threads can give different results; being non-serialized, it is
        /// created again after deserialization.
        /// </summary>
        [NonSerialized]
        protected System.Threading.ThreadLocal<VDiagComm> mpDiagComm;
        /// <summary>
        /// Created on the first HasDiagComm call, then shared by all threads; it is only created
        /// under lock(this).
        /// </summary>
        protected IModelCache<VDiagComm, VQualified> mpDiagCommCache;
        /// <summary>
        /// The owned link; null means there is no link, and then resolution yields null and no
        /// cache is built.
        /// </summary>
        protected ILink mpLink;

        [System.Runtime.Serialization.OnDeserialized]
        private void OnDeserializedDiagComm(System.Runtime.Serialization.StreamingContext iContext)
        {
            // The ThreadLocal is not serialized; without recreating it here, the first GetDiagComm
            // after deserialization would throw NullReferenceException.
            mpDiagComm = new System.Threading.ThreadLocal<VDiagComm>();
        }

        // *
        //    *     CONSTRUCTION
        //    

        // * constructor 

        public VDiagCommLink(VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum)
            : base(iOdxElement)
        {
            mpDiagComm = new System.Threading.ThreadLocal<VDiagComm>();
            SetOdxTag(iOdxTagEnum);
            SetRootElement(iOdxElement.GetRootElement());
        }

        public VDiagCommLink(VDiagCommLink iRhs, VOdxElement iParent) :
            base(iRhs, iParent)
        {
            // Member variables
            mpDiagComm = new System.Threading.ThreadLocal<VDiagComm>();

            // Special containment references for ODXLINKs and QUERYs
            if (iRhs.HasLink())
            {
                // Setting the link through InnerSetLink stores the cloned link without raising
                // OnChanged.
                ILink y = iRhs.GetLink().CloneLink(this);
                InnerSetLink(y);
            }
        }

        // *
        //    *     QUERIES
        //    

        public VDiagCommLink Clone(VOdxElement iParent)
        {
            return new VDiagCommLink(this, iParent);

        }

        public VDiagComm GetDiagComm()
        {
            // Returns the calling thread's value only; it stays null until HasDiagComm or
            // SetDiagComm has run on that thread.
            return mpDiagComm.Value;
        }


        public bool SetDiagComm(VDiagComm iDiagComm, VOdxlink.VLinkType linkType)
        {
            bool lReturn = InnerSetDiagComm(iDiagComm, linkType);
            OnChanged();
            return lReturn;
        }
        private bool InnerSetDiagComm(VDiagComm iDiagComm, VOdxlink.VLinkType linkType)
        {
            // The thread-local slot is always updated, but the return value reports only whether
            // an ODXLINK accepted the target; for an SNREF or a missing link the result is false.
            mpDiagComm.Value = iDiagComm;
            if (HasLink() && GetLink().IsOdxlink())
            {
                VOdxlink link = GetLink() as VOdxlink;
                if (link != null)
                {
                    return link.SetReferencable(iDiagComm, linkType);
                }
            }
            return false;
        }
        public bool HasDiagComm()
        {
            // Resolves with a null context; an SNREF then finds no matching layer and yields null.
            return HasDiagComm((VQualified)null);
        }

        public bool HasDiagComm(VDiagLayer iDiagLayerContext)
        {
            return HasDiagComm(iDiagLayerContext as VQualified);
        }

        public bool HasDiagComm(VEcuMemConnector iEcuMemConnector)
        {
            return HasDiagComm(iEcuMemConnector as VQualified);
        }

        public bool HasDiagComm(VQualified iContextLayerEtAl)
        {
            VDiagComm lResult = null;
            // Lock-free fast path: a cache hit stores the cached target for this thread and
            // answers from it.
            if (mpDiagCommCache != null && mpDiagCommCache.TryGetResult(iContextLayerEtAl, out lResult))
            {
                mpDiagComm.Value = lResult;
                return lResult != null;
            }

            lock(this)
            {
                // if another thread has created the cache in the meantime, we should use it instead of creating a new cache
                if (mpDiagCommCache != null && mpDiagCommCache.TryGetResult(iContextLayerEtAl, out lResult))
                {
                    mpDiagComm.Value = lResult;
                    return lResult != null;
                }

                if (HasLink() && GetLink().IsSnref())
                {
                    // The SNREF cache computes results lazily through this callback, which locks
                    // this again; re-entry is possible because Monitor locks are re-entrant on the
                    // same thread.
                    mpDiagCommCache = GetRootElement().GetModelCacheFactory().CreateSnRefModelCache(this, iContextLayerEtAl, x =>
                    {
                        lock (this)
                        {
                            return ResolveSnref(x);
                        }
                    });
                    // The new cache is queried immediately, so this call already gets the result
                    // for its own context.
                    mpDiagCommCache.TryGetResult(iContextLayerEtAl, out lResult);
                }
                if (HasLink() && GetLink().IsOdxlink())
                {
                    VOdxlink lLink = GetLink() as VOdxlink;
                    if (lLink != null)
                    {
                        lResult = null;
                        // A failed Resolve, or a target that is not a VDiagComm, leaves lResult
                        // null, and that null is cached too.
                        if (lLink.Resolve())
                        {
                            lResult = lLink.GetReferencable() as VDiagComm;
                        }
                    }

                    // The ODXLINK target does not depend on the context, so a single fixed result
                    // is cached.
                    mpDiagCommCache = GetRootElement().GetModelCacheFactory().CreateRefModelCache(this, iContextLayerEtAl, lResult);
                }

                // If the link is neither kind, no cache is created, so every later call takes the
                // lock again and returns false.
                mpDiagComm.Value = lResult;
                return lResult != null;
            }
        }

        private VDiagComm ResolveSnref(VQualified iContextLayerEtAl)
        {
            // Without a resolver at the root, every SNREF resolves to null.
            VAbstractSnrefResolver lResolver = GetRootElement().GetSnrefResolver();
            if (lResolver == null)
            {
                return null;
            }
            VSnref lLink = GetLink() as VSnref;
            if (lLink == null)
            {
                return null;
            }
            {
                VDiagComm lDiagComm;
                // The context is tried first as a VDiagLayer, then as a VEcuMemConnector; any
                // other context, including null, yields null.
                VDiagLayer lDiagLayerContext = iContextLayerEtAl as VDiagLayer;
                if (lDiagLayerContext != null)
                {
                    lDiagComm = lResolver.ResolveDiagCommSnref(lLink.GetShortName(), lDiagLayerContext);
                    // endLinkType is passed because an SNREF has no ODXLINK to update; only the
                    // thread-local target is set.
                    InnerSetDiagComm(lDiagComm, VOdxlink.VLinkType.endLinkType);
                    return lDiagComm;
                }
            }
            {
                VEcuMemConnector lEcuMemConnector = iContextLayerEtAl as VEcuMemConnector;
                if (lEcuMemConnector != null)
                {
                    VDiagComm lDiagComm;
                    lDiagComm = lResolver.ResolveDiagCommSnref(lLink.GetShortName(), lEcuMemConnector);
                    InnerSetDiagComm(lDiagComm, VOdxlink.VLinkType.endLinkType);
                    return lDiagComm;
                }
            }
            return null;
        }

        public ILink GetLink()
        {
            return mpLink;
        }
        public void SetLink(ILink iLink)
        {
            InnerSetLink(iLink);
            OnChanged();
        }

        private void InnerSetLink(ILink iLink)
        {
            // Before the link is replaced, the old ODXLINK is removed from its resolved target's
            // reference list, so the old target no longer lists a link that is gone.
            if (HasLink() && GetLink().IsOdxlink() && GetLink().GetAsOdxlink().HasReferencable())
            {
                IReferencable lOdxlinkTarget = GetLink().GetAsOdxlink().GetReferencable();
                lOdxlinkTarget.References().Remove(GetLink().GetAsOdxlink());
            }

            mpLink = iLink;
        }

        public bool HasLink()
        {
            return mpLink != null;
        }

        //     *
        //    *     OPERATIONS
        //    

        public override void Accept(VOdxElementVisitor visitor)
        {
            visitor.VisitDiagCommLink(this);
        }


        ///////////////////
        // IDiagCommProxy
        ///////////////////

        public IDiagCommProxy CloneDiagCommProxy(VOdxElement iParent)
        {
            return this.Clone(iParent);
        }
        public bool IsDiagService()
        {
            // As a proxy it only ever presents itself as a diag comm reference, never as a service
            // or a single ECU job.
            return false;
        }
        public VDiagService GetAsDiagService()
        {
            return null;
        }
        public bool IsSingleEcuJob()
        {
            return false;
        }
        public VSingleEcuJob GetAsSingleEcuJob()
        {
            return null;
        }
        public bool IsDiagCommRef()
        {
            // This type is always a diag comm reference, whatever kind of link it uses.
            return true;
        }
        public VDiagCommLink GetAsDiagCommRef()
        {
            return this;
        }

        ///////////////////////////////////
        // IMultipleEcuJobRefDiagCommRefChoice
        ///////////////////////////////////

        public IMultipleEcuJobRefDiagCommRefChoice CloneMultipleEcuJobRefDiagCommRefChoice(VOdxElement iParent)
        {
            return this.Clone(iParent);
        }
        public bool IsMultipleEcuJobRef()
        {
            // As a choice it is always the diag comm reference branch, never the multiple ECU job
            // one.
            return false;
        }
        public VMultipleEcuJobLink GetAsMultipleEcuJobRef()
        {
            return null;
        }

        ////////////
        // VOdxObject
        ////////////

        public override bool HandleTag(VOdxTagEnum iTagEnum, VOdxElement iElementName)
        {
            // This element takes no child elements; the link is set through SetLink and not
            // through this parser hook.
            return false;
        }
    }
}
