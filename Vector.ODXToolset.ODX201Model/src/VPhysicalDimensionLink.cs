namespace Vector.ODXToolset.ODX201Model
{
   using System;
   using System.Threading;

   /// <summary>
   /// link to a physical dimension
   /// <remarks>An attribute CATEGORY was forseen to allow for an alternative
   /// candidate category. This feature was not in use, and is therefore not
   /// forseen here.</remarks>
   /// </summary>
   [Serializable]
   public class VPhysicalDimensionLink : VOdxElement
   {
      #region Constructors
      /// <summary>
      /// Initializes a new instance of the <see cref="VPhysicalDimensionLink"/> class.
      /// </summary>
      /// <param name="iOdxElement">The odx element.</param>
      /// <param name="iOdxTagEnum">The odx tag.</param>
      public VPhysicalDimensionLink(VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum)
         : base(iOdxElement)
      {
         // Each thread keeps its own resolved target. A value set on one thread is not seen by
         // GetPhysicalDimension on another until that thread calls HasPhysicalDimension.
         this.mpPhysicalDimension = new System.Threading.ThreadLocal<VPhysicalDimension>();
         // The tag is passed in because the same link class is used under different ODX tags.
         SetOdxTag(iOdxTagEnum);
         SetRootElement(iOdxElement.GetRootElement());
      }

      /// <summary>
      /// Initializes a new instance of the <see cref="VPhysicalDimensionLink"/> class.
      /// </summary>
      /// <param name="iRhs">The instance to copy.</param>
      /// <param name="iParent">The instance becoming the new parent.</param>
      public VPhysicalDimensionLink(VPhysicalDimensionLink iRhs, VOdxElement iParent)
         : base(iRhs, iParent)
      {
         // The copy gets its own per-thread holder, so setting a dimension on one object does not
         // change the other's target.
         this.mpPhysicalDimension = new System.Threading.ThreadLocal<VPhysicalDimension>();
         // The link is cloned with this object as its owner, so the copy refers to the same target
         // through its own link object.
         if (iRhs.HasLink())
         {
            ILink link = iRhs.GetLink().CloneLink(this);
            // InnerSetLink is used so that no change notification is raised while the object is
            // being built.
            InnerSetLink(link);
         }
      }
      #endregion

      #region Methods
      /// <summary>
      /// Creates a copy of this instance.
      /// </summary>
      /// <param name="iParent">Instance becoming the new parent.</param>
      /// <returns>The cloned instance.</returns>
      public VPhysicalDimensionLink Clone(VOdxElement iParent)
      {
         return new VPhysicalDimensionLink(this, iParent);
      }

      /// <summary>
      /// Gets the referenced physical dimension.
      /// </summary>
      /// <returns>The referenced instance.</returns>
      public VPhysicalDimension GetPhysicalDimension()
      {
         // Returns null on a thread that has neither set nor resolved the target. Call
         // HasPhysicalDimension first to fill it.
         return this.mpPhysicalDimension.Value;
      }

      /// <summary>
      /// Set a new reference to a physical dimension.
      /// </summary>
      /// <param name="iPhysicalDimension">The referenced instance.</param>
      public bool SetPhysicalDimension(VPhysicalDimension iPhysicalDimension, VOdxlink.VLinkType linkType)
      {
         // The change notification is raised whether or not the underlying link accepted the new
         // target.
         bool result = this.InnerSetPhysicalDimension(iPhysicalDimension, linkType);
         this.OnChanged();
         return result;
      }

      private bool InnerSetPhysicalDimension(VPhysicalDimension iPhysicalDimension, VOdxlink.VLinkType linkType)
      {
         // The per-thread value is set even when there is no ODX link, so the getter returns the
         // new target while this method returns false.
         this.mpPhysicalDimension.Value = iPhysicalDimension;
         if (this.HasLink() && this.GetLink().IsOdxlink())
         {
            VOdxlink odxLink = this.GetLink() as VOdxlink;
            if (odxLink != null)
            {
               return odxLink.SetReferencable(iPhysicalDimension, linkType);
            }
         }

         // False means there is no ODX link to update. The new target is then only held for the
         // current thread.
         return false;
      }

      /// <summary>
      /// Determines whether the link references a physical dimension.
      /// </summary>
      /// <returns>True, if a physical dimension is referenced. False, otherwise.</returns>
      public bool HasPhysicalDimension()
      {
         // Double-checked lazy resolution: a lock-free check of the cache first, then the check is
         // repeated under the lock before resolving.
         VPhysicalDimension returnValue = null;
         if ((this.mpPhysicalDimensionCache != null) && this.mpPhysicalDimensionCache.TryGetResult(out returnValue))
         {
            // A cache hit also fills this thread's value, so the getter works afterwards on this
            // thread.
            this.mpPhysicalDimension.Value = returnValue;
            return returnValue != null;
         }

         lock (this)
         {
            // Another thread may have built the cache while this one waited for the lock.
            if ((this.mpPhysicalDimensionCache != null) && this.mpPhysicalDimensionCache.TryGetResult(out returnValue))
            {
               this.mpPhysicalDimension.Value = returnValue;
               return returnValue != null;
            }

            // With no ODX link, no cache is created, so every later call takes the lock again and
            // returns false.
            if (this.HasLink() && this.GetLink().IsOdxlink())
            {
               VOdxlink odxLink = this.GetLink() as VOdxlink;
               if (odxLink != null)
               {
                  returnValue = null;
                  // If the link cannot be resolved, null is cached, and later calls return false
                  // without resolving again until the cache is dropped.
                  if (odxLink.Resolve())
                  {
                     // A target of another type also gives null, because of the `as` cast.
                     returnValue = odxLink.GetReferencable() as VPhysicalDimension;
                  }
               }

               // The root's cache factory decides how long this result stays valid.
               this.mpPhysicalDimensionCache = this.GetRootElement().GetModelCacheFactory().CreateRefModelCache(this, returnValue);
            }

            this.mpPhysicalDimension.Value = returnValue;
            return returnValue != null;
         }
      }

      /// <summary>
      /// Gets the link.
      /// </summary>
      /// <returns>The link.</returns>
      public ILink GetLink()
      {
         return this.mpLink;
      }

      /// <summary>
      /// Sets the link.
      /// </summary>
      /// <param name="iLink">The link.</param>
      public void SetLink(ILink iLink)
      {
         InnerSetLink(iLink);
         this.OnChanged();
      }

      /// <summary>
      /// The old target's back-reference to the current link is removed first, so the target stops
      /// listing a link this element no longer uses.
      /// </summary>
      private void InnerSetLink(ILink iLink)
      {
         if (HasLink() && this.GetLink().IsOdxlink() && this.GetLink().GetAsOdxlink().HasReferencable())
         {
            IReferencable odxRefLink = this.GetLink().GetAsOdxlink().GetReferencable();
            odxRefLink.References().Remove(this.GetLink().GetAsOdxlink());
         }

         // The new link is not registered with its target here, and the cached target is not
         // reset.
         this.mpLink = iLink;
      }

      /// <summary>
      /// Determines whether this instance has a link.
      /// </summary>
      /// <returns>True, if there is a link.</returns>
      public bool HasLink()
      {
         return this.mpLink != null;
      }

      /// <summary>
      /// <see cref="VOdxElement.Accept"/>
      /// </summary>
      /// <param name="visitor"></param>
      public override void Accept(VOdxElementVisitor visitor)
      {
         visitor.VisitPhysicalDimensionLink(this);
      }

      /// <summary>
      /// Used by the deserialization to handle the sub elements.
      /// <see cref="VOdxElement.HandleTag"/>
      /// </summary>
      /// <param name="iTagEnum">The tag enum.</param>
      /// <param name="iElementName">The element.</param>
      /// <returns>False.</returns>
      public override bool HandleTag(VOdxTagEnum iTagEnum, VOdxElement iElementName)
      {
         // This link has no child elements, so every tag is left to other handlers.
         return false;
      }

      [System.Runtime.Serialization.OnDeserialized]
      private void OnDeserializedPhysicalDimension(System.Runtime.Serialization.StreamingContext context)
      {
         this.mpPhysicalDimension = new ThreadLocal<VPhysicalDimension>();
      }

      #endregion

      #region Fields

      /// <summary>
      /// ThreadLocal cannot be serialized, so it is left out. It is created again after
      /// deserialization.
      /// </summary>
      [NonSerialized]
      protected ThreadLocal<VPhysicalDimension> mpPhysicalDimension;

      /// <summary>
      /// cache, intitialized lazily (thread safe) in method HasPhysicalDimension
      /// </summary>
      protected IModelCache<VPhysicalDimension> mpPhysicalDimensionCache;

      protected ILink mpLink;

      #endregion
   }
}
