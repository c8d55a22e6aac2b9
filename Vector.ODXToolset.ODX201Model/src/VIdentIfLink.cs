/*
 * Wraps a link to an IDENT-IF and resolves it lazily for each ECU memory context. HasIdentif looks
 * the context up in a model cache. On a miss it builds a new SNREF cache from the root element's
 * factory. That cache's callback asks the root's SNREF resolver for the link's short name in the
 * given context, and HasIdentif then reads the result. Results land in a per-thread slot that
 * GetIdentif returns. Only SNREF links are resolved here, and replacing the link detaches an old
 * resolved ODXLINK from its target's references.
 */
using System;

namespace Vector.ODXToolset.ODX201Model
{
    /// <summary>
    /// A IVx_IDENT-IF-LINK can describe a link to a IVx_IDENT-IF
    /// either as odxlink (IVx_DATAREF) or SNREF (IVx_IDENT-IF-REF)
    /// </summary>
    [Serializable]
    public class VIdentIfLink : VOdxElement
    {
        /// <summary>
        /// Thread-local result holder, excluded from serialization and recreated afterwards. It is
        /// empty on any thread that has not yet called HasIdentif or SetIdentif.
        /// </summary>
        [NonSerialized]
        protected System.Threading.ThreadLocal<IIdentIf> mpIdentif;
        /// <summary>
        /// Cache queried with a VEcuMem context; created only for SNREF links.
        /// </summary>
        protected IModelCache<IIdentIf, VEcuMem> mpIdentifCache;

        // Descr. 1.2.1.pdf:
        //      a link to an IVx_IDENT-IF element.
        protected ILink mpLink;

        [System.Runtime.Serialization.OnDeserialized]
        private void OnDeserializedIdentif(System.Runtime.Serialization.StreamingContext iContext)
        {
            mpIdentif = new System.Threading.ThreadLocal<IIdentIf>();
        }

        public VIdentIfLink(VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum)
            : base(iOdxElement)
        {
            mpIdentif = new System.Threading.ThreadLocal<IIdentIf>();
            SetOdxTag(iOdxTagEnum);
            SetRootElement(iOdxElement.GetRootElement());
        }

        /// <summary>
        /// Clones the link with this object as owner; the resolved IDENT-IF and the cache are not
        /// copied.
        /// </summary>
        public VIdentIfLink(VIdentIfLink iRhs, VOdxElement iParent)
            : base(iRhs, iParent)
        {
            mpIdentif = new System.Threading.ThreadLocal<IIdentIf>();
            if (iRhs.HasLink())
            {
                ILink link = iRhs.GetLink().CloneLink(this);
                InnerSetLink(link);
            }
        }

        public VIdentIfLink Clone(VOdxElement iParent)
        {
            return new VIdentIfLink(this, iParent);
        }

        /// <returns>IIdentIf, Error Condition: null or valid</returns>
        public IIdentIf GetIdentif()
        {
            // Returns only the current thread's value, null until this thread has resolved or set
            // one.
            return mpIdentif.Value;
        }
        /// <summary>
        /// a identification IDENT-IF can be set either from outside or by resolving the snref
        /// </summary>
        /// <param name="iIdentif">identification IDENT-IF</param>
        public void SetIdentif(IIdentIf iIdentif)
        {
            // Only this thread's slot changes; the cache is untouched, so a later cache hit in
            // HasIdentif overwrites the value set here.
            InnerSetIdentIf(iIdentif);
            OnChanged();
        }
        private void InnerSetIdentIf(IIdentIf iIdentif)
        {
            mpIdentif.Value = iIdentif;
        }
                
        /// <summary>
        /// resolves the IDENT-IF represented by the contained snref for the given context.
        /// If the contained snref needs to be resolved, this is done.
        /// If the contained snref is already resolved, the cached value is given back.
        /// </summary>
        /// <returns>true if an IDENT-IF is available</returns>
        public bool HasIdentif(VEcuMem iContext)
        {
            IIdentIf lRet = null;
            // Double-checked: an unlocked cache hit returns at once. Otherwise the lookup is
            // repeated under the lock, so a single thread builds the cache.
            if (mpIdentifCache != null && mpIdentifCache.TryGetResult(iContext, out lRet))
            {
                mpIdentif.Value = lRet;
                return (lRet != null);
            }
            lock (this)
            {
                if (mpIdentifCache != null && mpIdentifCache.TryGetResult(iContext, out lRet))
                {
                    mpIdentif.Value = lRet;
                    return (lRet != null);
                }

                if (HasLink())
                {

                    // Each miss creates a fresh cache for iContext, replacing any cache built for
                    // another context. The callback takes the lock on this again; the holding
                    // thread can do that because C# locks are re-entrant. The callback stores its
                    // result in the slot of whichever thread runs it, and a null SNREF resolver
                    // yields null.
                    if (GetLink().IsSnref())
                    {
                        mpIdentifCache = GetRootElement().GetModelCacheFactory().CreateSnRefModelCache(this, iContext,
                            (VEcuMem x) =>
                            {
                                lock (this)
                                {
                                    VAbstractSnrefResolver lSnrefResolver = GetRootElement().GetSnrefResolver();
                                    if (lSnrefResolver != null)
                                    {
                                        VSnref snref = GetLink() as VSnref;
                                        IIdentIf lRet2 = lSnrefResolver.ResolveIdentIfSnref(snref.GetShortName(), x);
                                        InnerSetIdentIf(lRet2);
                                        return lRet2;
                                    }
                                    return null;
                                }
                            });
                        // Queries the new cache for the same context to fill lRet. With an ODXLINK
                        // or no link, this step is skipped and the method returns false.
                        mpIdentifCache.TryGetResult(iContext, out lRet);
                    }
                }
                mpIdentif.Value = lRet;
                return (lRet != null);
            }
        }

                
        // ILink methods

        public ILink GetLink()
        {
            return mpLink;
        }

        public void SetLink(ILink iLink)
        {
            InnerSetLink(iLink);
            OnChanged();
        }
        /// <summary>
        /// Before the new link is stored, an old ODXLINK with a resolved target is removed from
        /// that target's References. The new link is not registered here.
        /// </summary>
        private void InnerSetLink(ILink iLink)
        {
            if (HasLink() && GetLink().IsOdxlink() && (GetLink().GetAsOdxlink().HasReferencable()))
            {
                IReferencable referenceableObj = GetLink().GetAsOdxlink().GetReferencable();
                referenceableObj.References().Remove(GetLink().GetAsOdxlink());
            }
            mpLink = iLink;
        }

        public bool HasLink()
        {
            return (!(mpLink == null));
        }
        
        public override void Accept(VOdxElementVisitor visitor)
        {
            visitor.VisitIdentIfLink(this);
        }

        /// <summary>
        /// No child tags are handled; every tag returns false.
        /// </summary>
        override public bool HandleTag(VOdxTagEnum iTagEnum, VOdxElement iElementName)
        {
            switch (iTagEnum)
            {
                default:
                    return false;
            }            
        }
    }
}
