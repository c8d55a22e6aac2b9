/*
 * Links to a base variant as its parent, binding the target through the inherited ODX-link
 * machinery. The resolved base variant is kept per thread in a ThreadLocal slot, while the
 * resolution result is stored once in a model cache shared by all threads. SetBaseVariant binds
 * the link through SetReferencable and stores the target only if the link type is accepted.
 * HasBaseVariant resolves lazily on first use and afterwards fills the calling thread's slot from
 * the cache. The slot is not serialized and is recreated after deserialization, so GetBaseVariant
 * returns null on a thread until HasBaseVariant or SetBaseVariant has run there.
 */
using System;
using System.Runtime.Serialization;
using System.Threading;

namespace Vector.ODXToolset.ODX201Model
{
    [Serializable]
    public class VBaseVariantRef : VParentRef
    {
        public VBaseVariantRef(VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum) : base(iOdxElement)
        {
            // Each thread sees its own value; a fresh slot starts out null on every thread.
            mpBaseVariant = new ThreadLocal<VBaseVariant>();
            SetOdxTag(iOdxTagEnum);
            SetRootElement(iOdxElement.GetRootElement());
        }
        
        // copy constructor
        public VBaseVariantRef(VBaseVariantRef iRhs, VOdxElement iParent) : base(iRhs, iParent)
        {
            // the copy gets its own per-thread holder
            mpBaseVariant = new ThreadLocal<VBaseVariant>();
        }

        public override VOdxlink Clone(VOdxElement iParent)
        {
            return new VBaseVariantRef(this, iParent);
        }

        public override VParentRef CloneParentRef(VOdxElement iParent) { return this.Clone(iParent) as VBaseVariantRef; }

        /// <summary>
        /// Returns only what is stored for the current thread; call HasBaseVariant first to resolve
        /// and fill the slot.
        /// </summary>
        public VBaseVariant GetBaseVariant() { return mpBaseVariant.Value; }

        public bool SetBaseVariant(VBaseVariant iBaseVariant, VLinkType linkType)
        {
            var success = InnerSetBaseVariant(iBaseVariant, linkType);
            // OnChanged runs even when the link type was rejected and nothing was stored.
            OnChanged();
            return success;
        }
        
        private bool InnerSetBaseVariant(VBaseVariant iBaseVariant, VLinkType linkType)
        {
            var result = SetReferencable(iBaseVariant, linkType);
            if (result)
            {
                mpBaseVariant.Value = iBaseVariant;
            }
            return result;
        }

        public bool HasBaseVariant()
        {
            VBaseVariant result = null;
            // Fast path without the lock: a cache made by an earlier call answers directly,
            // including a failed resolution cached as null.
            if (mpBaseVariantCache != null && mpBaseVariantCache.TryGetResult(out result))
            {
                mpBaseVariant.Value = result;
                return result != null;
            }

            lock (this) // 'this' locks VBaseVariantRef
            {
                // Checked again under the lock so that two threads racing past the first check
                // resolve and create the cache only once.
                if (mpBaseVariantCache != null && mpBaseVariantCache.TryGetResult(out result))
                {
                    mpBaseVariant.Value = result;
                    return result != null;
                }

                result = null;
                if (Resolve())
                {
                    result = GetReferencable() as VBaseVariant;
                }
                // The cache is created even when resolution fails, so a missing target is
                // remembered as null instead of being resolved again.
                mpBaseVariantCache = GetRootElement().GetModelCacheFactory().
                    CreateRefModelCache(this, result);
                mpBaseVariant.Value = result;
                return result != null;
            }
        }

        public override void Accept(VParentRefVisitor visitor)
        {
            visitor.VisitBaseVariantRef(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            visitor.VisitBaseVariantRef(this);
        }

        public override bool HandleTag(VOdxTagEnum iTagEnum, VOdxElement iElement)
        {
            if (base.HandleTag(iTagEnum, iElement)) { return (true); }

            /* no children except from parents children */
            return (false);
        }


        [OnDeserialized]
        private void OnDeserializedBaseVariantRef(StreamingContext context)
        {
            if (mpBaseVariant == null)
            {
                mpBaseVariant = new ThreadLocal<VBaseVariant>();
            }
        }

        [NonSerialized]
        protected ThreadLocal<VBaseVariant> mpBaseVariant;
        protected IModelCache<VBaseVariant> mpBaseVariantCache;
    }
}
