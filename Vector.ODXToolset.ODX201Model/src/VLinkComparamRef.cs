/*
 * Models a link element that points at a comparam and also carries an optional description and a
 * value string. The target is looked up lazily: HasComparam resolves the link once under a lock,
 * stores the outcome in a model cache obtained from the root element's cache factory, and copies
 * it into a per-thread slot that GetComparam reads. SetComparam instead sets the target through
 * the base link's SetReferencable and fills the slot only when that call succeeds. While a
 * document is read, the description arrives through HandleTag and the value text through
 * HandleString.
 */
using System;

namespace Vector.ODXToolset.ODX201Model
{
    [Serializable]
    public class VLinkComparamRef : VOdxlink
    {
        /// <summary>
        /// Per-thread holder for the resolved comparam. A thread reads null here until it has
        /// itself called HasComparam or a successful SetComparam, even if another thread already
        /// resolved the link.
        /// </summary>
        [NonSerialized]
        protected System.Threading.ThreadLocal<VComparam> mpComparam;

        /// <summary>
        /// Holds the resolution outcome once HasComparam has run; while this is null, the next
        /// HasComparam resolves the link.
        /// </summary>
        protected IModelCache<VComparam> mpComparamCache;
        protected VDescription mDesc;
        protected string mValue;

        /// <summary>
        /// The holder is not serialized, so without this it would be null after deserialization and
        /// every GetComparam or HasComparam call would throw.
        /// </summary>
        [System.Runtime.Serialization.OnDeserialized]
        private void OnDeserializedComparam(System.Runtime.Serialization.StreamingContext iContext)
        {
            mpComparam = new System.Threading.ThreadLocal<VComparam>();
        }

        public VLinkComparamRef(VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum)
            : base(iOdxElement)
        {
            mpComparam = new System.Threading.ThreadLocal<VComparam>();
            this.SetOdxTag(iOdxTagEnum);
            this.SetRootElement(iOdxElement.GetRootElement());
        }

        public VLinkComparamRef(VLinkComparamRef iRhs, VOdxElement iParent)
            : base(iRhs, iParent)
        {
            mValue = iRhs.GetValue();
            // The clone gets its own per-thread holder, so setting or resolving one does not
            // change the comparam the other returns.
            mpComparam = new System.Threading.ThreadLocal<VComparam>();

            if (iRhs.HasDesc())
            {
                // The description is cloned with the new reference as parent rather than shared.
                // mpComparamCache is not copied, so the copy resolves afresh on its first
                // HasComparam.
                VDescription description = iRhs.GetDesc().Clone(this);
                mDesc = description;
            }
        }

        public override VOdxlink Clone(VOdxElement iParent)
        {
            return new VLinkComparamRef(this, iParent);
        }

        #region Comparam
        public VComparam GetComparam()
        {
            return mpComparam.Value;
        }

        public bool SetComparam(VComparam iComparam, VOdxlink.VLinkType linkType)
        {
            // OnChanged is raised even when the target could not be set; the return value tells
            // the caller whether it was.
            var isLinkSet = InnerSetComparam(iComparam, linkType);
            OnChanged();
            return isLinkSet;
        }

        private bool InnerSetComparam(VComparam iComparam, VOdxlink.VLinkType linkType)
        {
            var isLinkSet = this.SetReferencable(iComparam, linkType);

            // The per-thread slot changes only after the base link accepted the target, so a
            // failed set leaves the previous value in place.
            if (isLinkSet)
            {
                this.mpComparam.Value = iComparam;
            }
            return isLinkSet;
        }

        public bool HasComparam()
        {
            VComparam comparam = null;
            // Fast path without the lock: once the cache holds a result, it is copied into this
            // thread's slot so that GetComparam on this thread sees it.
            if (mpComparamCache != null && mpComparamCache.TryGetResult(out comparam))
            {
                mpComparam.Value = comparam;
                return (comparam != null);
            }

            // do not walk into the target of the link unless it is requested.
            // this happens first when HasComparam is called.
            lock (this)
            {
                // Checked again inside the lock because another thread may have created the cache
                // while this one waited.
                if (mpComparamCache != null && mpComparamCache.TryGetResult(out comparam))
                {
                    mpComparam.Value = comparam;
                    return (comparam != null);
                }

                comparam = null;
                if (this.Resolve())
                {
                    // The as-cast yields null when the resolved target is not a comparam, and that
                    // null is then cached like a failed resolve.
                    comparam = this.GetReferencable() as VComparam;
                }

                // The cache is stored whatever the outcome, null included, and later calls consult
                // it before trying to resolve.
                mpComparamCache = this.GetRootElement().GetModelCacheFactory().CreateRefModelCache(this, comparam);
                mpComparam.Value = comparam;
                return (comparam != null);
            }
        }
        #endregion
        #region DESC
        public VDescription GetDesc()
        {
            return mDesc;
        }

        public void SetDesc(VDescription iDesc)
        {
            mDesc = iDesc;
            OnChanged();
        }

        public bool HasDesc()
        {
            return (mDesc != null);
        }
        #endregion
        #region VALUE
        public string GetValue()
        {
            return mValue;
        }

        public void SetValue(string iValue)
        {
            mValue = iValue;
            OnChanged();
        }
        #endregion

        public override void Accept(VOdxElementVisitor visitor)
        {
            visitor.VisitLinkComparamRef(this);
        }

        public override bool HandleTag(VOdxTagEnum iTagEnum, VOdxElement iElement)
        {
            switch (iTagEnum)
            {
                case VOdxTagEnum.OT_Desc:
                {
                    VDescription desc = iElement as VDescription;

                    // An element of another type under the DESC tag is refused by returning false,
                    // and the current description stays as it was.
                    if (desc == null)
                    {
                        return false;
                    }

                    SetDesc(desc);
                    break;
                }

                default:
                    return false;
            }

            return true;
        }

        public override bool HandleString(VOdxTagEnum iTagEnum, String iValue)
        {
            switch (iTagEnum)
            {
                // Only VALUE text is taken; for any other tag false is returned so the caller can
                // handle it.
                case VOdxTagEnum.OT_Value:
                    SetValue(iValue);
                    break;

                default:
                    return false;
            }
            return true;
        }
    }
}
