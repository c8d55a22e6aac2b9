/*
 * Models a link to a comparam that also carries a value, an optional description and an optional
 * protocol link. The resolved target is cached per thread in a ThreadLocal and backed by a shared
 * model cache. HasComparam fills both caches, so on a given thread it, or a successful
 * SetComparam, must run before GetComparam returns anything other than null. During parsing,
 * HandleTag and HandleString fill the description, protocol link and value.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Threading;

namespace Vector.ODXToolset.ODX201Model
{
    [Serializable()]
    public class VComparamRef : VOdxlink 
    {
        /// <summary>
        /// ThreadLocal cannot be serialized, so it is created again after deserialization.
        /// </summary>
        [NonSerialized]
        protected ThreadLocal<VComparam> mpComparam;
        /// <summary>
        /// Shared resolution result from the root's cache factory. It is null until the first
        /// HasComparam call and is not copied by the copy constructor.
        /// </summary>
        protected IModelCache<VComparam> mpComparamCache;
        protected VDescription mDesc;
        protected VProtocolLink mProtocolSnref;
        /// <summary>
        /// Starts as an empty string, so GetValue returns "" until a VALUE is set, not null.
        /// </summary>
        protected string mValue = "";

        [OnDeserialized]
        private void OnDeserializedComparam(StreamingContext iContext)
        {
            mpComparam = new ThreadLocal<VComparam>();
        }

        public VComparamRef( VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum ) : base( iOdxElement )
        {
            mpComparam = new ThreadLocal<VComparam>();
			SetOdxTag( iOdxTagEnum );
			SetRootElement( iOdxElement.GetRootElement() );
        }

        /// <summary>
        /// Copies the value and deep-clones the description and protocol link with this copy as
        /// parent. The model cache is not copied, so the copy resolves its target afresh on its
        /// first HasComparam.
        /// </summary>
        public VComparamRef(VComparamRef iRhs, VOdxElement iParent)
            : base(iRhs,iParent)
        {
            mValue = iRhs.GetValue();
            // The copy gets its own ThreadLocal instance, so setting the cached target on
            // one does not affect the other.
            mpComparam = new ThreadLocal<VComparam>();
            if (iRhs.HasDesc())
            {
                VDescription _tmp_Desc = (iRhs.GetDesc().Clone(this) as VDescription);
                mDesc = _tmp_Desc; //do not use SetDesc
            }
            if (iRhs.HasProtocolSnref())
            {
                VProtocolLink _tmp_ProtocolSnref = (iRhs.GetProtocolSnref().Clone(this) as VProtocolLink);
                mProtocolSnref = _tmp_ProtocolSnref; //do not use SetProtocolSnref
            }
        }

        override public VOdxlink Clone(VOdxElement iParent)
        {
            return new VComparamRef(this,iParent);
        }

        public VComparam GetComparam()
        {
            // Returns only the calling thread's cached target. It is null on a thread that has not
            // yet called HasComparam or a successful SetComparam.
            return mpComparam.Value;
        }

        /// <summary>
        /// OnChanged fires whether or not the target was accepted. The return value reports the
        /// result from SetReferencable.
        /// </summary>
        public bool SetComparam(VComparam iComparam, VLinkType  linkType)
        {
            bool result = InnerSetComparam(iComparam, linkType);
            OnChanged();
            return result;
        }

        private bool InnerSetComparam(VComparam iComparam, VLinkType linkType)
        {
            // The thread-local target is updated only when SetReferencable succeeds, so a rejected
            // target leaves the previous one in place.
            bool finalResult = SetReferencable(iComparam, linkType);
            if (finalResult)
            {
                mpComparam.Value = iComparam;
            }
            return finalResult;
        }

        /// <summary>
        /// Double-checked lookup: a cache hit is copied into the thread-local value without
        /// locking. On a miss, the cache is checked again under the lock, the link is resolved, and
        /// the result, even null, is stored in a new model cache.
        /// </summary>
        public bool HasComparam()
        {
            VComparam result = null;
            if (mpComparamCache != null && mpComparamCache.TryGetResult(out result))
            {
                mpComparam.Value = result;
                return result != null;
            }
            lock (this)
            {
                if (mpComparamCache != null && mpComparamCache.TryGetResult(out result))
                {
                    mpComparam.Value = result;
                    return result != null;
                }
                result = null;
                if (Resolve() == true)
                {
                    result = (GetReferencable() as VComparam);
                }
                // A null result is cached too, so a link that fails to resolve does not retry
                // Resolve on later calls while the cache reports a result.
                mpComparamCache = GetRootElement().GetModelCacheFactory().CreateRefModelCache(this, result);
                mpComparam.Value = result;
                return result != null;
            }
        }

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

        public VProtocolLink GetProtocolSnref()
        {
            return mProtocolSnref;
        }

        /// <summary>
        /// Before the field is replaced, the old protocol link is removed from its target's
        /// References, but only when it resolves to an odxlink with a target. The new link is not
        /// registered here.
        /// </summary>
        public void SetProtocolSnref(VProtocolLink iProtocolSnref)
        {
            // DisRegister from the current referenceable
            if (mProtocolSnref != null
                && mProtocolSnref.HasLink()
                && mProtocolSnref.GetLink().IsOdxlink())
            {
                VOdxlink _Odxlink = mProtocolSnref.GetLink().GetAsOdxlink();
                if (mProtocolSnref.GetLink().GetAsOdxlink().HasReferencable())
                {
                    IReferencable _ref = mProtocolSnref.GetLink().GetAsOdxlink().GetReferencable();
                    _ref.References().Remove(_Odxlink);
                }
            }
            mProtocolSnref = iProtocolSnref;
            OnChanged();
        }

        public bool HasProtocolSnref()
        {
            return (mProtocolSnref != null);
        }

        public string GetValue()
        {
            return mValue;
        }

        public void SetValue(string iValue)
        {
            mValue = iValue;
            OnChanged();
        }

        override public void Accept(VOdxElementVisitor visitor)
        {
            visitor.VisitComparamRef(this);
        }

        /// <summary>
        /// The base class is not consulted. Only OT_Desc carrying a VDescription and
        /// OT_ProtocolSnref carrying a VProtocolLink are consumed, and everything else returns
        /// false.
        /// </summary>
        override public bool HandleTag(VOdxTagEnum iTagEnum, VOdxElement iElement)
        {
            switch (iTagEnum)
            {
                case VOdxTagEnum.OT_Desc:
                    VDescription _Desc = (iElement as VDescription);
                    if (_Desc == null)
                        return false;
                    SetDesc(_Desc);
                    break;
                case VOdxTagEnum.OT_ProtocolSnref:
                    VProtocolLink _ProtocolSnref = (iElement as VProtocolLink);
                    if (_ProtocolSnref == null)
                        return false;
                    SetProtocolSnref(_ProtocolSnref);
                    break;
                default:
                    return false;
            }
            return true;

        }

        /// <summary>
        /// Only OT_Value is consumed, stored through SetValue, which also fires OnChanged.
        /// </summary>
        override public bool HandleString(VOdxTagEnum iTagEnum, string iValue)
        {
            switch (iTagEnum)
            {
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
