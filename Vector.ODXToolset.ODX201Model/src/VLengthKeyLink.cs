using System;
using System.Collections.Generic;

namespace Vector.ODXToolset.ODX201Model
{
    /// <summary>
    /// Represents the *-KEY-REF tag.
    /// </summary>
    [Serializable]
    public class VLengthKeyLink : VOdxElement
    {
        /// <summary>
        /// Contains the link target as odx link.
        /// </summary>
        [NonSerialized]
        protected System.Threading.ThreadLocal<VLengthKey> mpLengthKey;

        /// <summary>
        /// Holds the resolution result once HasLengthKey has run; while it is null, the link target
        /// has not been resolved yet.
        /// </summary>
        protected IModelCache<VLengthKey> mpLengthKeyCache;

        /// <summary>
        /// Contains the generic link.
        /// </summary>
        protected ILink mpLink;

        [System.Runtime.Serialization.OnDeserialized]
        private void OnDeserializedLengthKey(System.Runtime.Serialization.StreamingContext iContext)
        {
            mpLengthKey = new System.Threading.ThreadLocal<VLengthKey>();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public VLengthKeyLink(VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum)
            : base(iOdxElement)
        {
            // Each thread sees its own value, so a key set on one thread is not visible through
            // GetLengthKey on another until that thread calls HasLengthKey.
            mpLengthKey = new System.Threading.ThreadLocal<VLengthKey>();
            this.SetOdxTag(iOdxTagEnum);
            this.SetRootElement(iOdxElement.GetRootElement());
        }
        
        /// <summary>
        /// Copy-Constructor
        /// </summary>
        public VLengthKeyLink(VLengthKeyLink iRhs, VOdxElement iParent)
            : base(iRhs, iParent)
        {
            // The copy gets its own per-thread holder object, so setting the key on either
            // instance does not change what the other returns.
            mpLengthKey = new System.Threading.ThreadLocal<VLengthKey>();

            if (iRhs.HasLink())
            {
                // The link is cloned with this element as its owner, so the copy does not point
                // back into the source element.
                ILink clonedLink = iRhs.GetLink().CloneLink(this);
                InnerSetLink(clonedLink);
            }
        }

        public VLengthKeyLink Clone(VOdxElement iParent)
        {
            return new VLengthKeyLink(this, iParent);
        }

        #region Length Key
        /// <summary>
        /// Gets the LengthKey.
        /// </summary>
        public VLengthKey GetLengthKey()
        {
            // Returns only what this thread has stored; it is null until SetLengthKey or
            // HasLengthKey has run on this thread.
            return mpLengthKey.Value;
        }

        /// <summary>
        /// Sets the LengthKey attribute
        /// </summary>
        /// <param name="iLengthKey">The lengthKey</param>
        public void SetLengthKey(VLengthKey iLengthKey)
        {
            this.InnerSetLengthKey(iLengthKey);
            this.OnChanged();
        }
        
        private void InnerSetLengthKey(VLengthKey iLengthKey)
        {
            this.mpLengthKey.Value = iLengthKey;
        }

        /// <summary>
        /// Returns whether the mpLengthKey is not NULL.
        /// </summary>
        /// <returns>True if mpLengthKey is set otherwise false.</returns>
        public bool HasLengthKey()
        {
            bool isValueCreated = false;
            VLengthKey lengthKey = null;

            // Fast path without taking the lock: a cached result, even a null one, is copied into
            // this thread's slot.
            if (mpLengthKeyCache != null && mpLengthKeyCache.TryGetResult(out lengthKey))
            {
                mpLengthKey.Value = lengthKey;
                return (lengthKey != null);
            }

            // do not walk into the target of the link unless it is requested.
            // this happens first when HasLengthKey is called.
            lock (this)
            {
                // Checked again under the lock, because another thread may have built the cache
                // between the first check and acquiring the lock.
                if (mpLengthKeyCache != null && mpLengthKeyCache.TryGetResult(out lengthKey))
                {
                    mpLengthKey.Value = lengthKey;
                    return (lengthKey != null);
                }

                // Only an odx link can be resolved here; any other kind of link leaves the key
                // null and creates no cache, so every later call runs this block again.
                if (this.HasLink() && this.GetLink().IsOdxlink())
                {
                    var odxLink = this.GetLink() as VOdxlink;

                    if (odxLink != null)
                    {
                        lengthKey = null;

                        if (odxLink.Resolve())
                        {
                            lengthKey = odxLink.GetReferencable() as VLengthKey;
                        }
                    }

                    // A failed resolution is cached as null too, so the same failure is not
                    // retried on each call.
                    mpLengthKeyCache = this.GetRootElement().GetModelCacheFactory().CreateRefModelCache<VLengthKey>(this, lengthKey);
                }

                mpLengthKey.Value = lengthKey;
                isValueCreated = (lengthKey != null);
            }
            
            return isValueCreated;
        }
        #endregion 

        #region Link
        /// <summary>
        /// Returns the link.
        /// </summary>
        public ILink GetLink()
        {
            return mpLink;
        }

        /// <summary>
        /// Sets the link.
        /// </summary>
        /// <param name="iLink">The link</param>
        public void SetLink(ILink iLink)
        {
            InnerSetLink(iLink);
            this.OnChanged();
        }

        private void InnerSetLink(ILink iLink)
        {
            // Before the link is replaced, the old odx link is removed from its target's reference
            // list so the target does not keep a stale back-reference.
            if (HasLink() && GetLink().IsOdxlink() && GetLink().GetAsOdxlink().HasReferencable())
            {
                IReferencable referenced = GetLink().GetAsOdxlink().GetReferencable();
                referenced.References().Remove(GetLink().GetAsOdxlink());
            }

            this.mpLink = iLink;
        }

        /// <summary>
        /// Returns wheter there is a link.
        /// </summary>
        /// <returns>True if ther is a link otherwise false.</returns>
        public bool HasLink()
        {
            return (this.mpLink != null);
        }
        #endregion
        
        public override void Accept(VOdxElementVisitor visitor)
        {
            visitor.VisitLengthKeyLink(this);
        }

        public override bool HandleTag(VOdxTagEnum iTagEnum, VOdxElement iElementName)
        {
            return false;
        }
    }
}
