/*
 * Models a link from one hierarchy element to another, held as an ILink that may be an ODXLINK or
 * an SNREF. HasHierarchyElement resolves only ODXLINKs. It resolves once, keeps the result in a
 * model cache built by the root element's factory, and copies it into a per-thread slot that
 * GetHierarchyElement reads. SetHierarchyElement writes that slot directly and pushes the target
 * into the ODXLINK. Replacing the link first removes the old ODXLINK from its resolved target's
 * reference list.
 */
using System;
using Vector.ODXToolset.ODX201EventPublisher;

namespace Vector.ODXToolset.ODX201Model
{
    /// <summary>
    /// A HVx_HIERARCHY-ELEMENT-LINK can describe a link to a HVx_HIERARCHY-ELEMENT
    /// either as odxlink (HVx_LAYER-REF) or SNREF (HVx_HIERARCHY-ELEMENT-REF)
    /// </summary>
    [Serializable]
    public class VHierarchyElementLink : VOdxElement
    {
        /// <summary>
        /// Per-thread copy of the last resolved or assigned target. It is not serialized, so it
        /// must be rebuilt after deserialization. It is empty on any thread where neither
        /// HasHierarchyElement nor SetHierarchyElement has run yet.
        /// </summary>
        [NonSerialized]
        protected System.Threading.ThreadLocal<VHierarchyElement> mpHierarchyElement;
        /// <summary>
        /// Holds the resolution result once HasHierarchyElement has resolved an ODXLINK, so later
        /// calls skip Resolve. It stays null while the link is missing or is an SNREF.
        /// </summary>
        protected IModelCache<VHierarchyElement> mpHierarchyElementCache;

        // Descr. 1.2.1.pdf:
        //      Either an ODXLINK to the associated layer (HVx_LAYERREF) or a regular SNREF
        //      in this special case 
        //      identifies the HVx_HIERARCHY-ELEMENT which is subordinate in the hierarchy.
        protected ILink mpLink;

        /// <summary>
        /// Deserialization leaves the non-serialized slot null, so a fresh one is created here
        /// before any getter touches Value.
        /// </summary>
        [System.Runtime.Serialization.OnDeserialized]
        private void OnDeserializedHierarchyElement(System.Runtime.Serialization.StreamingContext iContext)
        {
            mpHierarchyElement = new System.Threading.ThreadLocal<VHierarchyElement>();
        }

        public VHierarchyElementLink(VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum)
            : base(iOdxElement)
        {
            mpHierarchyElement = new System.Threading.ThreadLocal<VHierarchyElement>();
            SetOdxTag(iOdxTagEnum);
            SetRootElement(iOdxElement.GetRootElement());
        }

        /// <summary>
        /// Copy constructor: the link is cloned with this object as owner and stored without a
        /// change notification. The source's resolved target and cache are not carried over, so the
        /// clone resolves on its own.
        /// </summary>
        public VHierarchyElementLink(VHierarchyElementLink iRhs, VOdxElement iParent)
            : base(iRhs, iParent)
        {
            // The clone gets its own thread-local slot rather than sharing the source's, so
            // setting the element on one object is not visible through the other.
            mpHierarchyElement = new System.Threading.ThreadLocal<VHierarchyElement>();
            if (iRhs.HasLink())
            {
                ILink link = iRhs.GetLink().CloneLink(this);
                InnerSetLink(link);
            }
        }

        public VHierarchyElementLink Clone(VOdxElement iParent)
        {
            return new VHierarchyElementLink(this, iParent);
        }
        /// <summary>
        /// Returns only what the current thread stored; null until a resolve or set has run on this
        /// thread.
        /// </summary>
        public VHierarchyElement GetHierarchyElement()
        {
            return mpHierarchyElement.Value;
        }
        /// <summary>
        /// OnChanged is raised even when the ODXLINK update fails, and the update's result is
        /// returned.
        /// </summary>
        public bool SetHierarchyElement(VHierarchyElement iHierarchyElement, VOdxlink.VLinkType linkType)
        {
            bool result = InnerSetHierarchyElement(iHierarchyElement, linkType);
            OnChanged();
            return result;
        }
        /// <summary>
        /// The target goes into this thread's slot first, whatever follows. The result is true only
        /// when the link is an ODXLINK and SetReferencable accepts the target; an SNREF or missing
        /// link gives false. The cache is left untouched here.
        /// </summary>
        private bool InnerSetHierarchyElement(VHierarchyElement iHierarchyElement, VOdxlink.VLinkType linkType)
        {
            mpHierarchyElement.Value = iHierarchyElement;

            bool success = false;
            if (HasLink() && GetLink().IsOdxlink())
            {
                VOdxlink odxlink = GetLink() as VOdxlink;
                if (odxlink != null)
                {
                    success = odxlink.SetReferencable(iHierarchyElement, linkType);
                }
            }
            return success;
        }
                       
        /// <summary>
        /// Double-checked lookup: the cache is read without the lock, then read again under it, so
        /// only one thread resolves and creates the cache. Every path copies the result into the
        /// current thread's slot.
        /// </summary>
        public bool HasHierarchyElement()
        {
            VHierarchyElement lRet = null;
            if (mpHierarchyElementCache != null && mpHierarchyElementCache.TryGetResult(out lRet))
            {
                mpHierarchyElement.Value = lRet;
                return (lRet != null);
            }
            lock (this)
            {
                if (mpHierarchyElementCache != null && mpHierarchyElementCache.TryGetResult(out lRet))
                {
                    mpHierarchyElement.Value = lRet;
                    return lRet != null;
                }
                // With no cache and no ODXLINK, nothing is resolved, lRet stays null and the
                // method returns false.
                if (HasLink() && GetLink().IsOdxlink())
                {
                    VOdxlink link = GetLink() as VOdxlink;

                    if (link != null)
                    {
                        lRet = null;
                        // A failed Resolve leaves lRet null, and the new cache is built with that
                        // null.
                        if (link.Resolve())
                        {
                            lRet = link.GetReferencable() as VHierarchyElement;
                        }
                    }
                    mpHierarchyElementCache = GetRootElement().GetModelCacheFactory().CreateRefModelCache(this, lRet);
                }
                mpHierarchyElement.Value = lRet;
                return (lRet != null);
            }
           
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
        /// <summary>
        /// Before the swap, an old ODXLINK with a resolved target is taken out of that target's
        /// References, so the target no longer lists it. The new link is stored without being
        /// registered anywhere.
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
            visitor.VisitHierarchyElementLink(this);
        }

        /// <summary>
        /// Link elements take no child tags, so every tag is refused.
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
