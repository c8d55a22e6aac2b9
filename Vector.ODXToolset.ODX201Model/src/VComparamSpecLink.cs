/*
 * Links an element to a VComparamSpec target through an ILink and resolves that target lazily. The
 * resolved target is kept in a per-thread slot. A model cache created from the root's cache
 * factory holds the result of the first resolution, and later calls read from that cache.
 * HasComparamSpec performs the resolution under a lock, and GetComparamSpec only reads what the
 * current thread's last HasComparamSpec or SetComparamSpec stored. Replacing the link first
 * detaches the old ODX link from its target's reference list.
 */
using System;
using System.Resources;
using System.Runtime.Serialization;
using System.Threading;

namespace Vector.ODXToolset.ODX201Model
{
	[Serializable()]
	public class VComparamSpecLink : VOdxElement
	{
		/// <summary>
		/// The per-thread slot is not serialized, so it is recreated empty after
		/// deserialization.
		/// </summary>
		[NonSerialized()]
		protected ThreadLocal<VComparamSpec> mpComparamSpec;
		/// <summary>
		/// This field is null until HasComparamSpec resolves through an ODX link, and it is not
		/// copied by the copy constructor.
		/// </summary>
		protected IModelCache<VComparamSpec> mpComparamSpecCache;
		protected ILink mpLink;

		/// <summary>
		/// The slot is not serialized, so it must be recreated after deserialization; otherwise
		/// GetComparamSpec would dereference null.
		/// </summary>
		[OnDeserialized()]
		private void RecreateComparamSpecSlot(StreamingContext context)
		{
			mpComparamSpec = new ThreadLocal<VComparamSpec>();
		}

			

		// constructor
		public VComparamSpecLink(VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum)
			: base(iOdxElement)
		{
			mpComparamSpec = new ThreadLocal<VComparamSpec>();
			SetOdxTag(iOdxTagEnum);
			SetRootElement(iOdxElement.GetRootElement());
		}

		public VComparamSpecLink(VComparamSpecLink iRhs, VOdxElement iParent)
			: base(iRhs, iParent)
		{
			// The copy gets its own ThreadLocal instance, so resolving on either object
			// does not change the target seen by the other.
			mpComparamSpec = new ThreadLocal<VComparamSpec>();
			if (iRhs.HasLink())
			{
				// The link is cloned with this object as its owner, and the cache is left empty,
				// so the copy resolves afresh.
				ILink l = iRhs.GetLink().CloneLink(this);
				InnerSetLink(l);
			}
		}

		public VComparamSpecLink Clone(VOdxElement iParent)
		{
		    return new VComparamSpecLink(this, iParent);
		}

		// comparamSpec
		public VComparamSpec GetComparamSpec()
		{
			// Returns only the value stored on the calling thread, and null on a thread that has
			// not yet called HasComparamSpec or SetComparamSpec.
			return mpComparamSpec.Value;
		}

		public bool SetComparamSpec(VComparamSpec iComparamSpec, VOdxlink.VLinkType linkType)
		{
			// OnChanged is raised whatever InnerSetComparamSpec returns.
			Boolean ret = InnerSetComparamSpec(iComparamSpec, linkType);

			// notify changed.
			OnChanged();
			return ret;
		}

		private Boolean InnerSetComparamSpec(VComparamSpec iComparamSpec, VOdxlink.VLinkType linkType)
		{
			// The thread slot is updated even when there is no ODX link, in which case false is
			// returned.
			mpComparamSpec.Value = iComparamSpec;

			if (HasLink() && GetLink().IsOdxlink())
			{
				VOdxlink l = GetLink() as VOdxlink;
				if (l != null) 
                return l.SetReferencable(iComparamSpec, linkType);
			}

			return false;
		}

		/// <summary>
		/// Uses double-checked lookup: it tries the cache without locking, then retries under the
		/// lock. Only then does it resolve the ODX link and store the result, which may be null, in
		/// a new cache, so later callers skip resolution. Without a link, or with a non-ODX link,
		/// no cache is created, and the slot is set to null on every call.
		/// </summary>
		public Boolean HasComparamSpec()
		{
		    VComparamSpecLink thisLocker;
			VComparamSpec result = null;
		    if (mpComparamSpecCache != null && mpComparamSpecCache.TryGetResult(out result))
		    {
                mpComparamSpec.Value = result;
                return result != null;
		    }

		    lock (thisLocker = this)
            {
                if (mpComparamSpecCache != null && mpComparamSpecCache.TryGetResult(out result))
                {
                    mpComparamSpec.Value = result;
                    return result != null;
                }

                if (HasLink() && GetLink().IsOdxlink())
			    {
			        VOdxlink odxlink = GetLink() as VOdxlink;
                    if (odxlink != null)
                    {
                        result = null;
                        if (odxlink.Resolve())
                        {
                            result = odxlink.GetReferencable() as VComparamSpec;
                        }
                    }

                    this.mpComparamSpecCache = GetRootElement().GetModelCacheFactory().CreateRefModelCache(this, result);
                }
                mpComparamSpec.Value = result;
                return result != null;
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

		private void InnerSetLink(ILink iLink)
		{
			// The old ODX link is removed from its target's references before being replaced, so
			// the target does not keep a reference entry for a link this element no longer holds.
			if (HasLink() && GetLink().IsOdxlink() && GetLink().GetAsOdxlink().HasReferencable())
			{
				IReferencable referencable = GetLink().GetAsOdxlink().GetReferencable();
				referencable.References().Remove(GetLink().GetAsOdxlink());
			}

			mpLink = iLink;
		}

		public Boolean HasLink()
		{
			return (mpLink != null);
		}

		#region VOdxElement member functions

		public override void Accept(VOdxElementVisitor visitor)
		{
			visitor.VisitComparamSpecLink(this);
		}

		public override Boolean HandleTag(VOdxTagEnum iTagEnum, VOdxElement iElementName)
		{
			switch (iTagEnum)
			{
				default:
					return false;
			}
		}
		#endregion
	}
}
