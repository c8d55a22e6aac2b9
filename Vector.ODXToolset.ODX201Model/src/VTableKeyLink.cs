/*
 * Holds a link to a table key and resolves it on demand. HasTableKey resolves an ODX link once,
 * stores the result in a model cache built by the root's cache factory, and copies it into a
 * per-thread slot. GetTableKey reads only that slot, so it returns a value only on a thread that
 * has called HasTableKey or SetTableKey.
 */
using System;
using System.Runtime.Serialization;
using System.Threading;
namespace Vector.ODXToolset.ODX201Model
{
	[Serializable]
	public class VTableKeyLink : VOdxElement
	{
		public VTableKeyLink(VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum) : base(iOdxElement)
		{
			this.mpTableKey = new ThreadLocal<VTableKey>();
			this.SetOdxTag(iOdxTagEnum);
			this.SetRootElement(iOdxElement.GetRootElement());
		}

		public VTableKeyLink(VTableKeyLink iRhs, VOdxElement iParent) : base(iRhs, iParent)
		{
			// The clone gets its own per-thread holder, so a value set through either object is
			// not seen through the other.
			this.mpTableKey = new ThreadLocal<VTableKey>();
			if (iRhs.HasLink())
			{
				ILink link = iRhs.GetLink().CloneLink(this);
				this.InnerSetLink(link);
			}
		}

		public VTableKeyLink Clone(VOdxElement iParent)
		{
			return new VTableKeyLink(this, iParent);
		}

		public VTableKey GetTableKey()
		{
			return this.mpTableKey.Value;
		}

		public void SetTableKey(VTableKey iTableKey)
		{
			this.InnerSetTableKey(iTableKey);
			this.OnChanged();
		}

		private void InnerSetTableKey(VTableKey iTableKey)
		{
			this.mpTableKey.Value = iTableKey;
		}

		public bool HasTableKey()
		{
			VTableKey vtableKey = null;
			// This is a fast path without the lock. The same check is repeated under the lock so
			// that only one thread builds the cache.
			if (this.mpTableKeyCache != null && this.mpTableKeyCache.TryGetResult(out vtableKey))
			{
				this.mpTableKey.Value = vtableKey;
				return vtableKey != null;
			}
			lock (this)
			{
				if (this.mpTableKeyCache != null && this.mpTableKeyCache.TryGetResult(out vtableKey))
				{
					this.mpTableKey.Value = vtableKey;
					return vtableKey != null;
				}
				if (this.HasLink() && this.GetLink().IsOdxlink())
				{
					VOdxlink odxlink = this.GetLink() as VOdxlink;
					if (odxlink != null)
					{
						vtableKey = null;
						if (odxlink.Resolve())
						{
							vtableKey = (odxlink.GetReferencable() as VTableKey);
						}
					}
					// A cache is created only for ODX links, and it is built with the result even
					// when resolution yields null. Other link kinds build no cache and report
					// false on every call.
					this.mpTableKeyCache = this.GetRootElement().GetModelCacheFactory().CreateRefModelCache<VTableKey>(this, vtableKey);
				}
				this.mpTableKey.Value = vtableKey;
				return vtableKey != null;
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
			// The old ODX link, if it is bound to a target, is removed from that target's
			// References before the new link is stored.
			if (this.HasLink() && this.GetLink().IsOdxlink() && this.GetLink().GetAsOdxlink().HasReferencable())
			{
				IReferencable referencable = this.GetLink().GetAsOdxlink().GetReferencable();
				referencable.References().Remove(this.GetLink().GetAsOdxlink());
			}
			this.mpLink = iLink;
		}

		public bool HasLink()
		{
			return this.mpLink != null;
		}

		public override void Accept(VOdxElementVisitor visitor)
		{
			visitor.VisitTableKeyLink(this);
		}

		public override bool HandleTag(VOdxTagEnum iTagEnum, VOdxElement iElementName)
		{
			return false;
		}

		[NonSerialized]
		protected ThreadLocal<VTableKey> mpTableKey;

		/// <summary>
		/// The per-thread slot is not serialized, so it is recreated after deserialization and
		/// starts empty.
		/// </summary>
		[OnDeserialized]
		private void OnDeserializedTableKeyLink(StreamingContext context)
		{
			this.mpTableKey = new ThreadLocal<VTableKey>();
		}

		protected IModelCache<VTableKey> mpTableKeyCache;

		protected ILink mpLink;
	}
}
