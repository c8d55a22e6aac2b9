using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.Threading;

namespace Vector.ODXToolset.ODX201Model
{
    /// <summary>
    /// Dieser Typ wird verwendet, um auf gemeinsam genutzte Informationen zu verweisen, die in einem Objekt des Typs <see cref="VEcuSharedData"/> vorgehalten werden.
    /// <para>Im Gegensatz zu Objekten des Typs <see cref="VEcuSharedDataLink"/>, die mittels Iteration in Diagnoseschichten bzw. -ebenen eingefügt sind, verweisen die parenten Diagnoseelemente, die Attribute bzw. Objekte des Typs <see cref="VEcuSharedDataRef"/> enthalten, lediglich auf <see cref="VEcuSharedData"/>-Objekte. Um das Auffinden der Objekte des Typs <see cref="VEcuSharedData"/> zu beschleunigen, können diese Referenzen in elementspezifischer Weise an derselben abstrakten Stelle in der Datenmodellstruktur angebracht werden.</para>
    /// <para>Hinweis: Die Attribute bzw. Objekte des Typs <see cref="VEcuSharedDataRef"/> können nicht in Objekten des Typs <see cref="VEcuSharedData"/> angegeben werden.</para>
    /// <para>Dies ist ein zusammengesetzter Typ (Custom Complex Type). Er dient nicht dazu, ein einzelnes ODX-Element, das zu einer Endmenge von XML-Schema-Elementen (End Set of XML Schema Elements) aufgelöst werden kann, vorzuhalten, sondern stellt Attribute und XML-Objektstrukturen bereit, die mehreren einzelnen ODX-Elementen zu Eigen sind.</para></summary>
    /// <seealso cref="VEcuSharedData"/>
    [Serializable()]
    public class VEcuSharedDataRef : VParentRef
    {
        [NonSerialized()]
        protected ThreadLocal<VEcuSharedData> mpEcuSharedData;

        //Modell Cache; always use only temporarily: the cache can be dropped at any time
        protected IModelCache<VEcuSharedData> mpEcuSharedDataCache;

        [OnDeserialized]
        private void OnDeserializedEcuSharedData(StreamingContext iContext)
        {
            mpEcuSharedData = new ThreadLocal<VEcuSharedData>();
        }

        #region Constructors

        public VEcuSharedDataRef(VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum)
            : base(iOdxElement)
        {
            mpEcuSharedData = new ThreadLocal<VEcuSharedData>();
            SetOdxTag(iOdxTagEnum);
            SetRootElement(iOdxElement.GetRootElement());
        }

        public VEcuSharedDataRef(VEcuSharedDataRef iRhs, VOdxElement iParent)
            : base(iRhs, iParent)
        {
            // The clone gets its own per-thread holder, independent of the source.
            this.mpEcuSharedData = new ThreadLocal<VEcuSharedData>();
        }

        #endregion

        public override VOdxlink Clone(VOdxElement iParent)
        {
            return new VEcuSharedDataRef(this, iParent);
        }

        public override VParentRef CloneParentRef(VOdxElement iParent)
        {
            return this.Clone(iParent) as VParentRef;
        }


        #region Korrespondenzobjektzugriff

        public VEcuSharedData GetEcuSharedData()
        {
            VEcuSharedData lReturn;
            lReturn = mpEcuSharedData.Value;
            return lReturn;
        }

        //thread-safe
        public bool SetEcuSharedData(VEcuSharedData iEcuSharedData, VOdxlink.VLinkType linkType)
        {
            bool lReturn = InnerSetEcuSharedData(iEcuSharedData, linkType);
            OnChanged();
            return lReturn;
        }

        //called once during deserialization
        //thread-safe
        private bool InnerSetEcuSharedData(VEcuSharedData iEcuSharedData, VOdxlink.VLinkType linkType)
        {
            // The local value is set only when the reference accepts the target, so a rejected
            // target leaves the previous value in place.
            bool lReturn = SetReferencable(iEcuSharedData, linkType);
            if (lReturn == true)
                mpEcuSharedData.Value = iEcuSharedData;
            return lReturn;
        }

        //thread-safe
        public bool HasEcuSharedData()
        {
            //if only cached (by link reference)
            VEcuSharedData lCachedEcuSharedData = null;
            // Quick path: a valid cached result, including a null one, is returned without taking
            // the lock.
            if (mpEcuSharedDataCache != null && mpEcuSharedDataCache.TryGetResult(out lCachedEcuSharedData))
            {
                mpEcuSharedData.Value = lCachedEcuSharedData;
                return (lCachedEcuSharedData != null);
            }
            
            //!non-threadsafe access check and set available data!
            lock (this)
            {
                // Checked again under the lock so only one thread resolves and builds the cache.
                if (mpEcuSharedDataCache != null && mpEcuSharedDataCache.TryGetResult(out lCachedEcuSharedData))
                {
                    mpEcuSharedData.Value = lCachedEcuSharedData;
                    return (lCachedEcuSharedData != null);
                }

                lCachedEcuSharedData = null;

                if (Resolve())
                    lCachedEcuSharedData = GetReferencable() as VEcuSharedData;
                // The result is cached even when resolution fails, so later calls return false
                // without resolving again.
                mpEcuSharedDataCache = GetRootElement().GetModelCacheFactory().CreateRefModelCache<VEcuSharedData>(this, lCachedEcuSharedData);
                mpEcuSharedData.Value = lCachedEcuSharedData;
                return (lCachedEcuSharedData != null);
            }
        }

        #endregion

        #region Overrides

        public override void Accept(VParentRefVisitor visitor)
        {
            visitor.VisitEcuSharedDataRef(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            visitor.VisitEcuSharedDataRef(this);
        }


        #region HandleSomething

        public override bool HandleTag(VOdxTagEnum iTagEnum, VOdxElement iElement)
        {
            if (base.HandleTag(iTagEnum, iElement))
                return true;

            return false;
        }

        #endregion



        #endregion
    }
}
