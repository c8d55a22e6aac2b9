using System;
using System.Runtime.Serialization;
using System.Threading;

namespace Vector.ODXToolset.ODX201Model
{
	/// <summary>
	/// ODX-class representing the ODX data-type VEHICLE-CONNECTOR-PINREF
	/// </summary>
	[Serializable]
	public class VVehicleConnectorPinLink : VOdxElement
	{

		/// <summary>
		/// Each thread keeps its own resolved pin; it is not serialized and is created anew after
		/// deserialization.
		/// </summary>
		[NonSerialized]
		protected ThreadLocal<VVehicleConnectorPin> mpVehicleConnectorPin;

		[OnDeserialized]
		private void OnDeserializedVehicleConnectorPinLink(StreamingContext context)
		{
			mpVehicleConnectorPin = new ThreadLocal<VVehicleConnectorPin>();
		}

		/// <summary>
		/// Shared cache of the resolved target, filled under the lock in HasVehicleConnectorPin and
		/// consulted by every thread first.
		/// </summary>
		protected IModelCache<VVehicleConnectorPin> mpVehicleConnectorPinCache;

		protected ILink mpLink;


		
        // constructor
        public VVehicleConnectorPinLink(VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum) : base(iOdxElement)
		{   
			mpVehicleConnectorPin = new ThreadLocal<VVehicleConnectorPin>();
			SetOdxTag(iOdxTagEnum);
            SetRootElement(iOdxElement.GetRootElement());
		}
		
		
		// copy constructor
        public VVehicleConnectorPinLink(VVehicleConnectorPinLink iRhs, VOdxElement iParent):base(iRhs, iParent)
		{
			// The clone gets its own ThreadLocal holder, so a pin set on one object does not show
			// up on the other.
			this.mpVehicleConnectorPin = new ThreadLocal<VVehicleConnectorPin>();
			if (iRhs.HasLink())
			{
				// The link is cloned with this element as owner, so the copy's reference points
				// from the new element.
				ILink link = iRhs.GetLink().CloneLink(this);
				this.InnerSetLink(link);
			}
		}

        public VVehicleConnectorPinLink Clone(VOdxElement iParent)
		{   
			return new VVehicleConnectorPinLink(this, iParent);
		}
		
		// member functions
		
		public VVehicleConnectorPin GetVehicleConnectorPin()
		{
			// Returns only what this thread resolved or set; call HasVehicleConnectorPin first to
			// resolve.
			return this.mpVehicleConnectorPin.Value;
		}
		
		/// <summary>
		/// Sets the referenced object.
		/// </summary>
		/// 
		/// <param name="iVehicleConnectorPin">
		/// Referenced object to assign to.
		/// </param>
		/// <param name="linkType">
		/// Type of link.
		/// </param>
		/// 
		/// <returns>
		/// True if succeeded, false if it failed.
		/// </returns>
		public bool SetVehicleConnectorPin(VVehicleConnectorPin iVehicleConnectorPin, VOdxlink.VLinkType linkType)
		{
			bool result = this.InnerSetVehicleConnectorPin(iVehicleConnectorPin, linkType);

			this.OnChanged();
			return result;
		}
		
		
		private bool InnerSetVehicleConnectorPin(VVehicleConnectorPin iVehicleConnectorPin, VOdxlink.VLinkType linkType)
		{
			// The thread-local value is set even when there is no ODX link and the method returns
			// false.
			this.mpVehicleConnectorPin.Value = iVehicleConnectorPin;

			if (this.HasLink() && this.GetLink().IsOdxlink())
			{
				VOdxlink odxlink = this.GetLink() as VOdxlink;
				if (odxlink != null)
				{
					return odxlink.SetReferencable((IReferencable)iVehicleConnectorPin, linkType);
				}
            }
			return false;
		}
		
		public bool HasVehicleConnectorPin()
		{
			VVehicleConnectorPin result = null;

			// Check thread local cache first
			if ((this.mpVehicleConnectorPinCache != null) && (this.mpVehicleConnectorPinCache.TryGetResult(out result)))
			{
				// A cached null result still counts, so a failed resolution is not retried while
				// the cache holds.
				this.mpVehicleConnectorPin.Value = result;
				return (result != null);
			}

			// Double-checked: the cache is checked again under the lock so only one thread
			// resolves and creates the cache.
			lock(this)
			{
				// Recheck the thread local cache, someone might have resolved between if and lock
				if ((this.mpVehicleConnectorPinCache != null) && (this.mpVehicleConnectorPinCache.TryGetResult(out result)))
				{
					this.mpVehicleConnectorPin.Value = result;
					return (result != null);
				}

				VOdxlink odxlink;
				if ((this.HasLink()) && (this.GetLink().IsOdxlink()))
				{
					odxlink = this.GetLink() as VOdxlink;
					if (odxlink != null)
					{
						result = null;
						if (odxlink.Resolve())
						{
							result = odxlink.GetReferencable() as VVehicleConnectorPin;
						}
                    }
					// The cache is created only for an ODX link; other links leave it null, so
					// each call resolves again under the lock.
					this.mpVehicleConnectorPinCache = this.GetRootElement().GetModelCacheFactory().CreateRefModelCache<VVehicleConnectorPin>(this, result);
				}
				this.mpVehicleConnectorPin.Value = result;
				return result != null;
			}
		}
		
		public ILink GetLink()
		{
			return this.mpLink;
		}
		
		
		public void SetLink(ILink iLink)
		{
			this.InnerSetLink(iLink);
			this.OnChanged();
		}
		
		private void InnerSetLink(ILink iLink)
		{
			// reset old association
            if (this.HasLink() && this.GetLink().IsOdxlink() && (this.GetLink().GetAsOdxlink().HasReferencable()))
            {
                // The old link is removed from its target's reference list before being replaced,
                // so the target does not keep a stale back-reference.
                IReferencable referencable = this.GetLink().GetAsOdxlink().GetReferencable();
                ((IReferencable)referencable).References().Remove(this.GetLink().GetAsOdxlink());
            }

            this.mpLink = iLink;
		}
		
		public bool HasLink()
		{
			return this.mpLink != null;
		}

         // accept function
        public override void Accept(VOdxElementVisitor visitor)
        {
            visitor.VisitVehicleConnectorPinLink(this);
        }


        public override bool HandleTag(VOdxTagEnum iTagEnum, VOdxElement iElementName)
        {
            return false;
        }
	}
}
