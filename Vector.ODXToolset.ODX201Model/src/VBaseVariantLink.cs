/*
 * Links an ODX element to a base variant through an ILink and resolves the target lazily.
 * HasBaseVariant resolves an odxlink under a lock and stores the result in a model cache from the
 * root's factory. Each thread then copies the cached value into its own ThreadLocal slot, which is
 * what GetBaseVariant reads. Because the slot is per thread, GetBaseVariant returns null on any
 * thread that has not yet called HasBaseVariant or SetBaseVariant.
 */
using System;
using System.Collections.Generic;
using Vector.ODXToolset.ODX201EventPublisher;

namespace Vector.ODXToolset.ODX201Model
{
	[Serializable]
	public class VBaseVariantLink : VOdxElement
	{
		#region Constructor/Destructor

		public VBaseVariantLink( VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum )
			: base( iOdxElement )
		{
			mpBaseVariant = new System.Threading.ThreadLocal<VBaseVariant>();
			SetOdxTag( iOdxTagEnum );
			SetRootElement( iOdxElement.GetRootElement() );
		}

		public VBaseVariantLink( VBaseVariantLink iRhs, VOdxElement iParent )
			: base( iRhs, iParent )
		{
			// The copy gets its own per-thread slot; the link itself is cloned under this element.
			mpBaseVariant = new System.Threading.ThreadLocal<VBaseVariant>();
			if( iRhs.HasLink() )
			{
				ILink l = iRhs.GetLink().CloneLink( this );
				InnerSetLink( l );
			}
		}

		public VBaseVariantLink Clone( VOdxElement iParent )
		{
			return new VBaseVariantLink( this, iParent );
		}

		#endregion

		#region Properties

		public VBaseVariant GetBaseVariant()
		{
			return mpBaseVariant.Value;
		}

		public bool SetBaseVariant( VBaseVariant iBaseVariant, VOdxlink.VLinkType linkType )
		{
			bool result = InnerSetBaseVariant( iBaseVariant, linkType );
			OnChanged();
			return result;
		}

		private bool InnerSetBaseVariant( VBaseVariant iBaseVariant, VOdxlink.VLinkType linkType )
		{
			mpBaseVariant.Value = iBaseVariant;
			// The target is stored in this thread's slot even when no odxlink exists. In that case
			// the false result only says that the link itself was not updated.
			if( HasLink() && GetLink().IsOdxlink() )
			{
				VOdxlink l = GetLink() as VOdxlink;
				if( l != null )
				{
					return l.SetReferencable( iBaseVariant, linkType );
				}
			}

			return false;
		}

		public bool HasBaseVariant()
		{
         VBaseVariant resolvedValue = null;
         // This is a lock-free first check. If the cache already reports a result, it is copied
         // into this thread's slot and its null-ness gives the answer.
         if (mpBaseVariantCache != null && mpBaseVariantCache.TryGetResult(out resolvedValue))
         {
            mpBaseVariant.Value = resolvedValue;
            return (resolvedValue != null);
         }

			lock( this )
			{
            // The cache is checked again under the lock because another thread may have built it
            // between the first check and taking the lock.
            if (mpBaseVariantCache != null && mpBaseVariantCache.TryGetResult(out resolvedValue))
            {
               mpBaseVariant.Value = resolvedValue;
               return (resolvedValue != null);
            }

            if (HasLink() && GetLink().IsOdxlink())
				{
					VOdxlink l = GetLink() as VOdxlink;
					if( l != null )
					{
                  resolvedValue = null;
                  if (l.Resolve())
                  {
                     resolvedValue = l.GetReferencable() as VBaseVariant;
                  }
               }
               // The cache is created even when resolution fails, and then it stores null. When
               // the link is missing or is not an odxlink, no cache is made and every call goes
               // through the lock again.
               mpBaseVariantCache = GetRootElement().GetModelCacheFactory().CreateRefModelCache<VBaseVariant>(this, resolvedValue);
				}

            mpBaseVariant.Value = resolvedValue;
            return (resolvedValue != null);
         }
      }

      /// <summary>
      /// The per-thread slot is not serialized, so after deserialization a new, empty slot is
      /// created.
      /// </summary>
      [NonSerialized]
      protected System.Threading.ThreadLocal<VBaseVariant> mpBaseVariant;
      protected IModelCache<VBaseVariant> mpBaseVariantCache;

      [System.Runtime.Serialization.OnDeserialized]
      private void OnDeserializedBaseVariantLink( System.Runtime.Serialization.StreamingContext context )
      {
         mpBaseVariant = new System.Threading.ThreadLocal<VBaseVariant>();
      }

      public ILink GetLink()
		{
			return mpLink;
		}

		public void SetLink( ILink iLink )
		{
			InnerSetLink( iLink );
			OnChanged();
		}

		private void InnerSetLink( ILink iLink )
		{
			// The old odxlink is removed from its target's References before being replaced, so
			// the target no longer lists a link this element has dropped.
			if( HasLink() && GetLink().IsOdxlink() && GetLink().GetAsOdxlink().HasReferencable() )
			{
				IReferencable r = GetLink().GetAsOdxlink().GetReferencable();
				r.References().Remove( GetLink().GetAsOdxlink() );
			}
			mpLink = iLink;
		}

		public bool HasLink()
		{
			return ( mpLink != null );
		}

		protected ILink mpLink;

		#endregion

		public override void Accept( VOdxElementVisitor visitor )
		{
			visitor.VisitBaseVariantLink( this );
		}

		public override bool HandleTag( VOdxTagEnum iTagEnum, VOdxElement iElementName )
		{
			return false;
		}
	}
}
