/*
 * Points at a positive response through an ILink and caches the resolved target. HasPosResponse
 * resolves an ODXLINK once under a lock, keeps the result in a model cache made by the root
 * element, and copies it into a per-thread slot that GetPosResponse reads. SetLink first removes
 * the old ODXLINK from its target's references.
 */
using System;
using System.Runtime.Serialization;

namespace Vector.ODXToolset.ODX201Model
{
	[Serializable()]
	public class VPosResponseLink : VOdxElement
	{
		public VPosResponseLink(VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum)
			: base(iOdxElement)
		{
            mpPosResponse = new System.Threading.ThreadLocal<VPosResponse>();
            SetOdxTag(iOdxTagEnum);  // Attention: Must be set first!
			SetRootElement(iOdxElement.GetRootElement());  // also MANDATORY!
		}

		public VPosResponseLink(VPosResponseLink iRhs, VOdxElement iParent)
			: base(iRhs, iParent)
		{
            // The clone gets its own thread-local slot, so each overwrites only its own resolved
            // target.
            mpPosResponse = new System.Threading.ThreadLocal<VPosResponse>();
			if (iRhs.HasLink() == true)
			{
				ILink lLinkClone = iRhs.GetLink().CloneLink(this);
				InnerSetLink(lLinkClone);
			}
		}
		public VPosResponseLink Clone(VOdxElement iParent)
		{
			return new VPosResponseLink(this, iParent);
		}

		/// <summary>
		/// Returns only the current thread's value; on a thread that never called HasPosResponse or
		/// SetPosResponse it is null.
		/// </summary>
		public VPosResponse GetPosResponse() 
        { 
            return mpPosResponse.Value;
        }
		public bool SetPosResponse(VPosResponse iPosResponse, VOdxlink.VLinkType linkType)
		{
			bool isSuccess = InnerSetPosResponse(iPosResponse, linkType);
			OnChanged();
			return isSuccess;
		}
		private bool InnerSetPosResponse(VPosResponse iPosResponse, VOdxlink.VLinkType linkType)
		{
            // The slot is updated in every case, but only an ODXLINK passes the target on; with an
            // ID-REF or no link the result is false.
            mpPosResponse.Value = iPosResponse;
			if ((HasLink() == true) && (GetLink().IsOdxlink() == true))
			{
				VOdxlink lLink = GetLink() as VOdxlink;
				if (lLink != null)
					return lLink.SetReferencable(iPosResponse, linkType);
			}
			return false;
		}
		public bool HasPosResponse()
		{
			// no protection necessary, since only caches are modified and derived-value-type
			VPosResponse lPosResponse = null;
			// Lock-free path: once the cache exists, its stored result, null included, is copied
			// into this thread's slot.
			if (mpPosResponseCache != null && mpPosResponseCache.TryGetResult(out lPosResponse))
			{
				mpPosResponse.Value = lPosResponse;
				return (lPosResponse != null);
			}
			// This part can only be executed once - at the first call. Thread-safety has to be ensured!
			lock (this)
			{
				// Checked again inside the lock because another thread may have built the cache
				// while this one waited.
				if (mpPosResponseCache != null && mpPosResponseCache.TryGetResult(out lPosResponse))
				{
					mpPosResponse.Value = lPosResponse;
					return (lPosResponse != null);
				}

				if ((HasLink() == true) && (GetLink().IsOdxlink() == true))
				{
					VOdxlink lLink = GetLink() as VOdxlink;
					if (lLink != null)
					{
						lPosResponse = null;
						if (lLink.Resolve() == true)
							lPosResponse = lLink.GetReferencable() as VPosResponse;
					}
					// The cache is built for an ODXLINK even when resolving fails and stores null;
					// with no link or a non-ODXLINK it stays null, so each later call locks again
					// and returns false.
					mpPosResponseCache = this.GetRootElement().GetModelCacheFactory().CreateRefModelCache<VPosResponse>(this, lPosResponse);
				}
				mpPosResponse.Value = lPosResponse;
				return (lPosResponse != null);
			}
		}
		public ILink GetLink() { return mpLink; }
		public void SetLink(ILink iLink)
		{
			InnerSetLink(iLink);
			OnChanged();
		}
		private void InnerSetLink(ILink iLink)
		{
			// The old ODXLINK leaves its target's reference list before replacement, so the target
			// keeps no link that no longer points at it.
			if ((HasLink() == true) && (GetLink().IsOdxlink() == true) && (GetLink().GetAsOdxlink().HasReferencable() == true))
			{
				IReferencable lReferencable = GetLink().GetAsOdxlink().GetReferencable();
				lReferencable.References().Remove(GetLink().GetAsOdxlink());
			}
			mpLink = iLink;
		}
		public bool HasLink() { return mpLink != null; }

		// ---start of VOdxElement specifics 
		public override void Accept(VOdxElementVisitor visitor)
		{
			visitor.VisitPosResponseLink(this);
		}
		public override bool HandleTag(VOdxTagEnum iTagEnum, VOdxElement iElementName)
		{
			return false;
		}
		// ---end of VOdxElement specifics 

        [NonSerialized]
        protected System.Threading.ThreadLocal<VPosResponse> mpPosResponse;	// Derived attribute
        [OnDeserialized]
        private void OnDeserializedPosResponseLink(StreamingContext context)
        {
            // ThreadLocal is not serialized, so it is recreated here; otherwise GetPosResponse
            // would meet a null field.
            mpPosResponse = new System.Threading.ThreadLocal<VPosResponse>();
        }
        protected IModelCache<VPosResponse> mpPosResponseCache;	// Derived attribute Cache
		protected ILink mpLink;	// (ODXLINK or ID-REF)
	} //class VPosResponseLink

}
