/*
 * Holds a link to a table, either an ODX link or a short-name reference, and serves as the
 * table-ref branch of the table/row-ref choice. HasTable resolves the link under a lock and caches
 * the result per diagnostic-layer context in a model cache. The resolved table is copied into a
 * per-thread slot, which is what GetTable reads. SetTable sets that slot and, for ODX links, binds
 * the link to the table.
 */
using System;
using System.Runtime.Serialization;
using System.Threading;
namespace Vector.ODXToolset.ODX201Model
{
	[Serializable]
	public class VTableLink : VOdxElement, ITableRefTableRowRefChoice
	{
		public VTableLink(VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum) : base(iOdxElement)
		{
			this.mpTable = new ThreadLocal<VTable>();
			this.SetOdxTag(iOdxTagEnum);
			this.SetRootElement(iOdxElement.GetRootElement());
		}

		public VTableLink(VTableLink iRhs, VOdxElement iParent) : base(iRhs, iParent)
		{
			this.mpTable = new ThreadLocal<VTable>();
			if (iRhs.HasLink())
			{
				ILink link = iRhs.GetLink().CloneLink(this);
				this.InnerSetLink(link);
			}
		}

		public VTableLink Clone(VOdxElement iParent)
		{
			return new VTableLink(this, iParent);
		}

		public ITableRefTableRowRefChoice CloneTableRefTableRowRefChoice(VOdxElement iParent)
		{
			return this.Clone(iParent);
		}

		public VTable GetTable()
		{
			return this.mpTable.Value;
		}

		public bool SetTable(VTable iTable, VOdxlink.VLinkType linkType)
		{
			// This returns what the ODX link's SetReferencable reports, or false when there is no
			// link or it is not an ODX link; the per-thread value is set in either case.
			bool result = this.InnerSetTable(iTable, linkType);
			this.OnChanged();
			return result;
		}

		private bool InnerSetTable(VTable iTable, VOdxlink.VLinkType linkType)
		{
			this.mpTable.Value = iTable;
			if (this.HasLink() && this.GetLink().IsOdxlink())
			{
				VOdxlink odxlink = this.GetLink() as VOdxlink;
				if (odxlink != null)
				{
					return odxlink.SetReferencable(iTable, linkType);
				}
			}
			return false;
		}

		public bool HasTable()
		{
			// A null context is passed when no diagnostic layer applies.
			return this.HasTable(null);
		}

		public bool HasTable(VDiagLayer iContext)
		{
			VTable vtable = null;
			// The check runs first without the lock and is repeated under the lock, so only one
			// thread builds the cache.
			if (this.mpTableCache != null && this.mpTableCache.TryGetResult(iContext, out vtable))
			{
				this.mpTable.Value = vtable;
				return vtable != null;
			}
			lock (this)
			{
				if (this.mpTableCache != null && this.mpTableCache.TryGetResult(iContext, out vtable))
				{
					this.mpTable.Value = vtable;
					return vtable != null;
				}
				if (this.HasLink() && this.GetLink().IsSnref())
				{
					// For short-name links the cache is given a resolver callback. The first
					// TryGetResult runs it, which looks the name up in context x through the
					// root's resolver and stores the hit in the per-thread slot. Without a
					// resolver the callback yields null.
					this.mpTableCache = this.GetRootElement().GetModelCacheFactory().CreateSnRefModelCache<VTable, VDiagLayer>(this, iContext, (VDiagLayer x) => {
						lock (this)
						{
							VAbstractSnrefResolver snrefResolver = this.GetRootElement().GetSnrefResolver();
							if (snrefResolver != null)
							{
								VSnref vsnref = this.GetLink() as VSnref;
								VTable vtable2 = snrefResolver.ResolveTableSnref(vsnref.GetShortName(), x);
								// The link is a short-name reference here, so InnerSetTable only
								// sets the per-thread value and returns false, and endLinkType has
								// no effect.
								this.InnerSetTable(vtable2, VOdxlink.VLinkType.endLinkType);
								return vtable2;
							}
							return null;
						}
					});
					this.mpTableCache.TryGetResult(iContext, out vtable);
				}
				if (this.HasLink() && this.GetLink().IsOdxlink())
				{
					VOdxlink odxlink = this.GetLink() as VOdxlink;
					if (odxlink != null)
					{
						vtable = null;
						if (odxlink.Resolve())
						{
							vtable = (odxlink.GetReferencable() as VTable);
						}
					}
					// ODX links are resolved directly, and the result, null included, is wrapped
					// in a cache for this context.
					this.mpTableCache = this.GetRootElement().GetModelCacheFactory().CreateRefModelCache<VTable, VDiagLayer>(this, iContext, vtable);
				}
				this.mpTable.Value = vtable;
				return vtable != null;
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
			visitor.VisitTableLink(this);
		}

		public bool IsTableRef()
		{
			// This type is always a table reference, whatever kind of link it uses.
			return true;
		}

		public VTableLink GetAsTableRef()
		{
			return this;
		}

		public bool IsTableRowRef()
		{
			return false;
		}

		public VTableRowLink GetAsTableRowRef()
		{
			return null;
		}

		public override bool HandleTag(VOdxTagEnum iTagEnum, VOdxElement iElementName)
		{
			return false;
		}

		[NonSerialized]
		protected ThreadLocal<VTable> mpTable;

		/// <summary>
		/// The per-thread slot is not serialized, so it is recreated empty after deserialization.
		/// </summary>
		[OnDeserialized]
		private void OnDeserializedTableLink(StreamingContext context)
		{
			this.mpTable = new ThreadLocal<VTable>();
		}

		protected IModelCache<VTable, VDiagLayer> mpTableCache;

		protected ILink mpLink;
	}
}
