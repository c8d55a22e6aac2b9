/*
 * Points at a data object property through either an ODX link or a short-name link, and resolves
 * the target on demand. HasDataObjectProp does the resolving. On first use it builds a per-link
 * model cache from the root element's cache factory and reads it for a given layer context. It
 * then copies the result into a per-thread slot, which GetDataObjectProp returns. The cache is
 * shared by all threads and guarded by locking on this object, while the slot belongs to one
 * thread. So a thread must run HasDataObjectProp before its GetDataObjectProp returns a value.
 */
using System;
using System.Runtime.Serialization;
using System.Threading;

namespace Vector.ODXToolset.ODX201Model
{
    [Serializable]
    public class VDataObjectPropLink : VOdxElement
    {
        #region Construction and Destruction

        /// <summary>
        /// Starts with no link, no cache and an empty per-thread slot.
        /// </summary>
        public VDataObjectPropLink(VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum)
            : base(iOdxElement)
        {
            mpDataObjectProp = new ThreadLocal<VDataObjectProp>();
            SetOdxTag(iOdxTagEnum);
            SetRootElement(iOdxElement.GetRootElement());
        }

        public VDataObjectPropLink(VDataObjectPropLink iRhs, VOdxElement iParent)
            : base(iRhs, iParent)
        {
            // The copy gets its own per-thread holder, and the cache is not copied, so the clone
            // resolves again.
            mpDataObjectProp = new ThreadLocal<VDataObjectProp>();
            // The link is cloned with this object as owner and stored through InnerSetLink, so no
            // OnChanged fires.
            if (iRhs.HasLink())
            {
                ILink link = iRhs.GetLink().CloneLink(this);
                InnerSetLink(link);
            }
        }

        #endregion

        public VDataObjectPropLink Clone(VOdxElement iParent)
        {
            return new VDataObjectPropLink(this, iParent);
        }

        /// <summary>
        /// Returns only what this thread last stored. Another thread's resolution is not visible,
        /// and the value is null until HasDataObjectProp or SetDataObjectProp has run on this
        /// thread.
        /// </summary>
        public VDataObjectProp GetDataObjectProp()
        {
            return mpDataObjectProp.Value;
        }

        /// <summary>
        /// OnChanged fires whatever the result.
        /// </summary>
        public bool SetDataObjectProp(VDataObjectProp iDataObjectProp,
         VOdxlink.VLinkType linkType)
        {
            bool returnVal = InnerSetDataObjectProp(iDataObjectProp, linkType);
            OnChanged();
            return returnVal;
        }

        /// <summary>
        /// The thread's slot is written first in every case. The result is true only when the link
        /// is an ODX link and its SetReferencable succeeds; with no link, or a short-name link, it
        /// is false.
        /// </summary>
        private bool InnerSetDataObjectProp(VDataObjectProp iDataObjectProp,
         VOdxlink.VLinkType linkType)
        {
            mpDataObjectProp.Value = iDataObjectProp;
            if (HasLink() && GetLink().IsOdxlink())
            {
                var odxLink = GetLink() as VOdxlink;
                if (odxLink != null)
                {
                    return odxLink.SetReferencable(iDataObjectProp, linkType);
                }
            }
            return false;
        }

        /// <summary>
        /// Resolves with a null layer context.
        /// </summary>
        public bool HasDataObjectProp()
        {
            return HasDataObjectProp(null);
        }

        /// <summary>
        /// Uses double-checked locking: a cache hit is taken without the lock, and on a miss the
        /// lock is taken and the cache tried again, since another thread may have built it
        /// meanwhile. A short-name link gets a cache wrapping a resolver callback, and an ODX link
        /// gets one holding the target resolved now. With no link the cache stays null, so every
        /// call comes back to the lock.
        /// </summary>
        public bool HasDataObjectProp(VDiagLayer iContext)
        {
            VDataObjectProp dataObjectProp = null;

            if (mpDataObjectPropCache != null)
            {
                if (mpDataObjectPropCache.TryGetResult(iContext, out dataObjectProp))
                {
                    mpDataObjectProp.Value = dataObjectProp;
                    return dataObjectProp != null;
                }
            }

            lock (this)
            {
                if (mpDataObjectPropCache != null)
                {
                    if (mpDataObjectPropCache.TryGetResult(iContext, out dataObjectProp))
                    {
                        mpDataObjectProp.Value = dataObjectProp;
                        return dataObjectProp != null;
                    }
                }

                if (HasLink() && GetLink().IsSnref())
                {
                    this.mpDataObjectPropCache = GetRootElement().GetModelCacheFactory().CreateSnRefModelCache<VDataObjectProp, VDiagLayer>(
                        this,
                        iContext,
                        (x) =>
                        {
                            // C# locks are reentrant, so this does not block if the callback runs
                            // on the thread already holding the outer lock. The result is also
                            // written to the running thread's slot. If the root has no resolver,
                            // the result is null.
                            lock (this)
                            {
                                var resolver = GetRootElement().GetSnrefResolver();
                                if (resolver != null)
                                {
                                    var snref = GetLink() as VSnref;
                                    var result = resolver.ResolveDataObjectPropSnref(snref.GetShortName(), x);
                                    InnerSetDataObjectProp(result, VOdxlink.VLinkType.endLinkType);
                                    return result;
                                }
                                else
                                {
                                    return null;
                                }
                            }
                        });
                    // Reads the new cache for this context into dataObjectProp; a miss leaves it
                    // null.
                    mpDataObjectPropCache.TryGetResult(iContext, out dataObjectProp);
                }

                if (HasLink() && GetLink().IsOdxlink())
                {
                    VOdxlink odxlink = GetLink() as VOdxlink;
                    if (odxlink != null)
                    {
                        // A failed Resolve, or a target that is not a VDataObjectProp, leaves
                        // null, and that null is what the new cache holds.
                        dataObjectProp = null;
                        if (odxlink.Resolve())
                        {
                            dataObjectProp = odxlink.GetReferencable() as VDataObjectProp;
                        }
                    }
                    mpDataObjectPropCache = GetRootElement().GetModelCacheFactory().CreateRefModelCache<VDataObjectProp, VDiagLayer>(this, iContext, dataObjectProp);
                }
                mpDataObjectProp.Value = dataObjectProp;
                return dataObjectProp != null;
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
        /// If the old ODX link has a referencable target, it is first removed from that target's
        /// References. The new link is then stored without being resolved.
        /// </summary>
        private void InnerSetLink(ILink iLink)
        {
            if (HasLink() && GetLink().IsOdxlink() && GetLink().GetAsOdxlink().HasReferencable())
            {
                IReferencable reference = GetLink().GetAsOdxlink().GetReferencable();
                reference.References().Remove(GetLink().GetAsOdxlink());
            }
           
            mpLink = iLink;
        }

        public bool HasLink()
        {
            return mpLink != null;
        }

        #region VOdxElement MemberFunctions

        public override void Accept(VOdxElementVisitor visitor)
        {
            visitor.VisitDataObjectPropLink(this);
        }

        /// <summary>
        /// This element takes no child elements, so every tag is refused.
        /// </summary>
        public override bool HandleTag(VOdxTagEnum iTagEnum,
         VOdxElement iElementName)
        {
            return false;
        }

        #endregion

        #region Member Variables

        /// <summary>
        /// ThreadLocal cannot be serialized, so the holder is skipped and created again after
        /// deserialization.
        /// </summary>
        [NonSerialized]
        protected ThreadLocal<VDataObjectProp> mpDataObjectProp;
        /// <summary>
        /// Null until HasDataObjectProp first builds it from a link. It is not marked
        /// NonSerialized, so it is serialized with the element.
        /// </summary>
        protected IModelCache<VDataObjectProp, VDiagLayer> mpDataObjectPropCache;
        protected ILink mpLink;

        /// <summary>
        /// Runs after deserialization; the new holder is empty on every thread until a resolve or
        /// set happens there.
        /// </summary>
        [OnDeserialized]
        private void OnDeserializedDataObjectProp(StreamingContext iContext)
        {
            mpDataObjectProp = new ThreadLocal<VDataObjectProp>();
        }

        #endregion
    }
}
