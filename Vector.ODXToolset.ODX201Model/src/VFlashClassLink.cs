/*
 * Models a reference from an element to a flash class. The reference is held as an ILink, and the
 * resolved target is cached in two layers. HasFlashClass resolves the link once, under a lock, and
 * stores the result in a model cache made by the root element's factory. It also stores the result
 * in a per-thread slot, and GetFlashClass reads that slot. GetFlashClass is therefore only
 * meaningful after HasFlashClass or SetFlashClass has run on the same thread. Replacing the link
 * removes the old link from its target's reference list first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Threading;

namespace Vector.ODXToolset.ODX201Model{
	[Serializable]
	public class VFlashClassLink : VOdxElement
	{
		/// <summary>
		/// ThreadLocal is not serialized, so it is created again after deserialization.
		/// </summary>
		[NonSerialized]
		protected ThreadLocal<VFlashClass> mpFlashClass;
		/// <summary>
		/// Created on the first resolve that finds an ODX link, and holds the result even when that
		/// result is null.
		/// </summary>
		protected IModelCache<VFlashClass> mpFlashClassCache;


		/// <summary>
		/// Null when no reference is set. HasLink tests for that.
		/// </summary>
		protected ILink mpLink;

		/// <summary>
		/// The ThreadLocal field is skipped during serialization, so it must be rebuilt here, or
		/// GetFlashClass would throw on a null field.
		/// </summary>
		[OnDeserialized]
		private void OnDeserializedFlashClass(StreamingContext iContext)
		{
			mpFlashClass = new ThreadLocal<VFlashClass>();
		}

		public VFlashClassLink(VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum)
			: base(iOdxElement)
		{
			mpFlashClass = new ThreadLocal<VFlashClass>();
			SetOdxTag(iOdxTagEnum);
			SetRootElement(iOdxElement.GetRootElement());
		}


		/// <summary>
		/// The link is cloned with this object as its owner. InnerSetLink is used so that copying
		/// does not raise OnChanged.
		/// </summary>
		public VFlashClassLink(VFlashClassLink iRhs, VOdxElement iParent)
			: base(iRhs, iParent)
		{
			// The copy gets its own per-thread slot.
			mpFlashClass = new ThreadLocal<VFlashClass>();

			if (iRhs.HasLink())
			{
				ILink lLinkToSet = iRhs.GetLink().CloneLink(this);

				InnerSetLink(lLinkToSet);
			}
		}

		#region Handling of VFlashClassLinkclass member variables
		public VFlashClassLink Clone(VOdxElement iParent) 
		{
            return new VFlashClassLink(this, iParent);
		}

		#region Handling of Bookmark Prototype mpFlashClass
		/// <summary>
		/// Returns only the value stored for the calling thread, which is null until HasFlashClass
		/// or SetFlashClass runs on that thread.
		/// </summary>
		public VFlashClass GetFlashClass()
		{
			return mpFlashClass.Value;
		}

		public bool SetFlashClass(VFlashClass iFlashClass, VOdxlink.VLinkType linkType)
		{
			bool retVal = InnerSetFlashClass(iFlashClass, linkType);
			OnChanged();
			return retVal;
		}



		/// <summary>
		/// Updates only the current thread's slot. It returns the ODX link's result, or false when
		/// no ODX link is present, even though the slot was still set.
		/// </summary>
		private bool InnerSetFlashClass(VFlashClass iFlashClass, VOdxlink.VLinkType linkType)
		{
			mpFlashClass.Value = iFlashClass;

			if (HasLink() && GetLink().IsOdxlink())
			{
				VOdxlink lOdxlink = GetLink() as VOdxlink;
				if (null != lOdxlink)
				{
					return lOdxlink.SetReferencable(iFlashClass, linkType);
				}
			}
            return false;
		}

		/// <summary>
		/// Fast path: a cache hit needs no lock.
		/// </summary>
		public bool HasFlashClass()
		{
			VFlashClass lFlashClassToBeReturned = null;

			if (null != mpFlashClassCache)
			{
				if (mpFlashClassCache.TryGetResult(out lFlashClassToBeReturned))
				{
					mpFlashClass.Value = lFlashClassToBeReturned;

					return null != lFlashClassToBeReturned;
				}
			}

			// Checked again under the lock, because another thread may have filled the cache
			// between the first check and taking the lock.
			lock (this)
            {
				if (null != mpFlashClassCache)
				{
					if (mpFlashClassCache.TryGetResult(out lFlashClassToBeReturned))
					{
						mpFlashClass.Value = lFlashClassToBeReturned;

						return null != lFlashClassToBeReturned;
					}
				}

				// Without an ODX link no cache is created, so the result is false and later calls
				// take the lock again.
				if (HasLink() && GetLink().IsOdxlink())
				{
					VOdxlink lOdxlink = GetLink() as VOdxlink;
					if (null != lOdxlink)
					{
						lFlashClassToBeReturned = null;
						if (lOdxlink.Resolve())
						{
							lFlashClassToBeReturned = lOdxlink.GetReferencable() as VFlashClass;
						}
					}

					// A failed resolve is cached as null, so later calls return false without
					// trying to resolve again.
					mpFlashClassCache = GetRootElement().GetModelCacheFactory().CreateRefModelCache(this, lFlashClassToBeReturned);
				}

				mpFlashClass.Value = lFlashClassToBeReturned;

				return null != lFlashClassToBeReturned;
			}
		}
		#endregion Handling of Bookmark Prototype mpFlashClass

		#region Handling of Bookmark Prototype mpLink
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
		/// The old ODX link is removed from its target's References first, so the target does not
		/// keep listing a link that this object no longer holds.
		/// </summary>
		private void InnerSetLink(ILink iLink)
		{
			// in case a reference already is given, delete our link from its reference list
			if (HasLink() && GetLink().IsOdxlink() && GetLink().GetAsOdxlink().HasReferencable())
			{
				IReferencable lReferencable = GetLink().GetAsOdxlink().GetReferencable();
				lReferencable.References().Remove(GetLink().GetAsOdxlink());
			}

			mpLink = iLink;
		}

		public bool HasLink()
		{
			return (null != mpLink);
		}
		#endregion Handling of Bookmark Prototype mpLink

		#endregion Handling of VFlashClassLinkclass member variables

		#region Implementation of superclass virtual methodes
		public override void Accept(VOdxElementVisitor visitor)
		{
			visitor.VisitFlashClassLink(this);
		}
		#endregion

		#region Implementation of pure virtual methods
		/// <summary>
		/// Handles a given ODX-XmlTag with this VFlashClassLink object
		/// </summary>
		/// <param name="iTagEnum">the tag to handle</param>
		/// <param name="iElementName">the element to handle</param>
		/// <returns>false as do not store any content</returns>
		public override bool HandleTag(VOdxTagEnum iTagEnum, VOdxElement iElementName)
		{
			return false;
		}
		#endregion
	} // class VFlashClassLink
} //namespace Vector.ODXToolset.ODX201Model
