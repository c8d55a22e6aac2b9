using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.Threading;

namespace Vector.ODXToolset.ODX201Model
{
    /// <summary>
    /// Dieser Typ wird zum Referenzieren und Importieren von Objekten aus dem Typ <see cref="VEcuSharedData"/> in Datenmodellen verschiedener Rasterebenen verwendet.
    /// <para>Dies ist ein zusammengesetzter Typ (Custom Complex Type). Er dient nicht dazu, ein einzelnes ODX-Element, das zu einer Endmenge von XML-Schema-Elementen (End Set of XML Schema Elements) aufgelöst werden kann, vorzuhalten, sondern stellt Attribute und XML-Objektstrukturen bereit, die mehreren einzelnen ODX-Elementen zu Eigen sind.</para></summary>
    /// <seealso cref="VEcuSharedData"/>
    [Serializable()]
    public class VEcuSharedDataLink : VOdxElement
    {
        /// <summary>
        /// The resolved target is held per thread and is not serialized; after resolution it is set
        /// again from the cache.
        /// </summary>
        [NonSerialized()]
        protected ThreadLocal<VEcuSharedData> mpEcuSharedData;

        //Modell Cache; always use only temporarily: the cache can be dropped at any time
        protected IModelCache<VEcuSharedData> mpEcuSharedDataCache;

        /// <summary>
        /// The link that names the shared data; it may be null, and then nothing can be resolved.
        /// </summary>
        protected ILink mpLink;

        [OnDeserialized]
        private void OnDeserializedEcuSharedData(StreamingContext iContext)
        {
            mpEcuSharedData = new ThreadLocal<VEcuSharedData>();
        }

        #region Constructors

        public VEcuSharedDataLink(VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum)
            : base(iOdxElement)
        {
            mpEcuSharedData = new ThreadLocal<VEcuSharedData>();
            SetOdxTag(iOdxTagEnum);
            SetRootElement(iOdxElement.GetRootElement());
        }

        public VEcuSharedDataLink(VEcuSharedDataLink iRhs, VOdxElement iParent) : base(iRhs, iParent) 
        {
            // The clone makes its own per-thread holder, so a value set through one object
            // is not seen through the other.
            this.mpEcuSharedData = new ThreadLocal<VEcuSharedData>();
            if (iRhs.HasLink())
            {
                ILink lLink = iRhs.GetLink().CloneLink(this);
                InnerSetLink(lLink);
            }
        }

        #endregion

        public VEcuSharedDataLink Clone(VOdxElement iParent)
        {
            return new VEcuSharedDataLink(this, iParent);
        }

        #region Korrespondenzobjektzugriff

        public VEcuSharedData GetEcuSharedData()
        {
            VEcuSharedData lReturn;
            lReturn = mpEcuSharedData.Value;
            return lReturn;
        }

        public bool SetEcuSharedData(VEcuSharedData iEcuSharedData, VOdxlink.VLinkType linkType)
        {
            bool lReturn = InnerSetEcuSharedData(iEcuSharedData, linkType);
            OnChanged();
            return lReturn;
        }

        private bool InnerSetEcuSharedData(VEcuSharedData iEcuSharedData, VOdxlink.VLinkType linkType)
        {
            // The local value is always set, but the result is true only when an ODX link exists
            // and accepts the target.
            mpEcuSharedData.Value = iEcuSharedData;

            if (HasLink() && GetLink().IsOdxlink())
            {
                VOdxlink lLink = GetLink() as VOdxlink;
                if (lLink != null)
                {
                    return lLink.SetReferencable(iEcuSharedData, linkType);
                }
               
            }
            return false;
        }

        public bool HasEcuSharedData()
        {
            //if only cached (by link reference)
            VEcuSharedData lCachedEcuSharedData = null;
            // Quick path without the lock: a valid cached result, even a null one, is reused.
            if (mpEcuSharedDataCache != null && mpEcuSharedDataCache.TryGetResult(out lCachedEcuSharedData))
            {
                mpEcuSharedData.Value = lCachedEcuSharedData;
                return (lCachedEcuSharedData != null);
            }

            //!non-threadsafe access check and set available data!

            lock (this)
            {
                // The cache is checked again under the lock, since another thread may have filled
                // it while this one waited.
                if (mpEcuSharedDataCache != null && mpEcuSharedDataCache.TryGetResult(out lCachedEcuSharedData))
                {
                    mpEcuSharedData.Value = lCachedEcuSharedData;
                    return (lCachedEcuSharedData != null);
                }

                if (HasLink() && GetLink().IsOdxlink())
                {
                    VOdxlink lOdxLink = GetLink() as VOdxlink;
                    if (lOdxLink != null)
                    {
                        lCachedEcuSharedData = null;

                        if (lOdxLink.Resolve())
                            lCachedEcuSharedData = lOdxLink.GetReferencable() as VEcuSharedData;
                    }

                    // The cache is built only when an ODX link exists; if the link cannot be
                    // resolved, the null result is cached too.
                    mpEcuSharedDataCache = GetRootElement().GetModelCacheFactory().CreateRefModelCache<VEcuSharedData>(this, lCachedEcuSharedData);
                }
                mpEcuSharedData.Value = lCachedEcuSharedData;
                return (lCachedEcuSharedData != null);
            }
        }
        #endregion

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
            // Before replacing the link, the old ODX link is removed from its target's reference
            // list so the target no longer lists it.
            if (HasLink() && GetLink().IsOdxlink() && GetLink().GetAsOdxlink().HasReferencable())
            {
                // aus der References-List im Referenced-Object entfernen
                IReferencable lReferenced= GetLink().GetAsOdxlink().GetReferencable();
                lReferenced.References().Remove(GetLink().GetAsOdxlink());

            }
            mpLink = iLink;
        }

        public Boolean HasLink()
        {
            return mpLink != null;
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            visitor.VisitEcuSharedDataLink(this);
        }

        public override bool HandleTag(VOdxTagEnum iTagEnum, VOdxElement iElementName)
        {
            return false;
        }

    }
}
