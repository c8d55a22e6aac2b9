/*
 * Wraps a link that selects a basic structure as one of the two choices of a structure or
 * environment-data-description reference. The link can be any ILink, but only an ODX link is
 * resolved. SetBasicStructure binds the link to a target. HasBasicStructure looks the target up
 * lazily and caches the result in a shared model cache, while the resolved structure is kept per
 * thread in a ThreadLocal slot. Copies clone the link for themselves, and the per-thread slot is
 * rebuilt empty after deserialization.
 */
using System;
using System.Runtime.Serialization;
using System.Threading;

namespace Vector.ODXToolset.ODX201Model
{
    [Serializable]
    public class VBasicStructureLink : VOdxElement, IBasicStructureRefEnvDataDescRefChoice
    {
        public VBasicStructureLink(VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum) : base(iOdxElement)
        {
            mpBasicStructure = new ThreadLocal<VBasicStructure>();
            SetOdxTag(iOdxTagEnum);
            SetRootElement(iOdxElement.GetRootElement());
        }
        
        // copy constructor
        public VBasicStructureLink(VBasicStructureLink iRhs, VOdxElement iParent) : base(iRhs, iParent)
        {
            // the copy gets its own per-thread holder
            mpBasicStructure = new ThreadLocal<VBasicStructure>();

            // clone our link
            if (iRhs.HasLink())
            {
                // The link is cloned with this element as parent, so the copy does not share the
                // original's link object.
                var lnk = iRhs.GetLink().CloneLink(this);
                InnerSetLink(lnk);
            }
        }

        public VBasicStructureLink Clone(VOdxElement iParent)
        {
            return new VBasicStructureLink(this, iParent);
        }

        public IBasicStructureRefEnvDataDescRefChoice CloneBasicStructureRefEnvDataDescRefChoice(VOdxElement iParent) { return Clone(iParent); }

        public VBasicStructure GetBasicStructure() { return mpBasicStructure.Value; }

        public bool SetBasicStructure(VBasicStructure iBasicStructure, VOdxlink.VLinkType linkType)
        {
            var success = InnerSetBasicStructure(iBasicStructure, linkType);
            OnChanged();
            return success;
        }
        
        private bool InnerSetBasicStructure(VBasicStructure iBasicStructure, VOdxlink.VLinkType linkType)
        {
            // The structure is stored for this thread even when there is no ODX link and false is
            // returned.
            mpBasicStructure.Value = iBasicStructure;
            if (HasLink() && GetLink().IsOdxlink())
            {
                var odxlink = GetLink() as VOdxlink;
                if (odxlink != null)
                {
                    // Returns false when the ODX link rejects the link type; the thread slot still
                    // holds the new structure.
                    return odxlink.SetReferencable(iBasicStructure, linkType);
                }
            }
            return false;
        }

        public bool HasBasicStructure()
        {
            VBasicStructure result = null;
            if (mpBasicStructureCache != null && mpBasicStructureCache.TryGetResult(out result))
            {
                mpBasicStructure.Value = result;
                return result != null;
            }

            lock (this) // 'this' locks VBasicStructureLink
            {
                if (mpBasicStructureCache != null && mpBasicStructureCache.TryGetResult(out result))
                {
                    mpBasicStructure.Value = result;
                    return result != null;
                }

                // The cache is created only for an ODX link; with any other link, or no link,
                // result stays null and every later call repeats this path under the lock.
                if (HasLink() && GetLink().IsOdxlink())
                {
                    var lnk = GetLink() as VOdxlink;
                    if (lnk != null)
                    {
                        result = null;
                        if (lnk.Resolve())
                        {
                            result = lnk.GetReferencable() as VBasicStructure;
                        }
                    }
                    // A failed resolution is cached as null, so it is not retried on later calls.
                    mpBasicStructureCache = GetRootElement().GetModelCacheFactory().
                        CreateRefModelCache(this, result);
                }

                mpBasicStructure.Value = result;
                return result != null;
            }
        }

        /// <summary>
        /// Get the link to the referenced structure.
        /// </summary>
        /// <returns>the referenced link</returns>
        public ILink GetLink() { return mpLink; }

        /// <summary>
        /// Set the referenced structure.
        /// </summary>
        /// <param name="iLink">the referenced link</param>
        public void SetLink(ILink iLink)
        {
            InnerSetLink(iLink);
            OnChanged();
        }

        private void InnerSetLink(ILink iLink)
        {
            // Before the link is replaced, the old ODX link is removed from its target's
            // References collection, so the target no longer lists a link this element has
            // dropped.
            if (HasLink() && GetLink().IsOdxlink() && GetLink().GetAsOdxlink().HasReferencable())
            {
                IReferencable refer = GetLink().GetAsOdxlink().GetReferencable();
                refer.References().Remove(GetLink().GetAsOdxlink());
            }
            mpLink = iLink;
        }

        public bool HasLink() { return mpLink != null; }

        public override void Accept(VOdxElementVisitor visitor)
        {
            visitor.VisitBasicStructureLink(this);
        }

        #region VBasicStructureRefEnvDataDescRefChoice

        /// <summary>
        /// This type is always a basic structure reference, whatever kind of link it uses.
        /// </summary>
        public bool IsBasicStructureRef() { return true; }

        public VBasicStructureLink GetAsBasicStructureRef() { return this; }

        public bool IsEnvDataDescRef() { return false; }

        public VEnvDataDescLink GetAsEnvDataDescRef() { return null; }

        #endregion

        public override bool HandleTag(VOdxTagEnum iTagEnum, VOdxElement iElementName)
        {
            // No child tags are accepted.
            return false;
        }


        [OnDeserialized]
        private void RestoreBasicStructure(StreamingContext iContext)
        {
            // Always replaced after deserialization because the slot is not serialized; the target
            // comes back from the cache through HasBasicStructure.
            mpBasicStructure = new ThreadLocal<VBasicStructure>();
        }

        [NonSerialized]
        protected ThreadLocal<VBasicStructure> mpBasicStructure;
        protected IModelCache<VBasicStructure> mpBasicStructureCache;
        protected ILink mpLink;
    }
}
