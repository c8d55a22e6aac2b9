namespace Vector.ODXToolset.ODX201Model
{
   using System;
   using System.Threading;

   /// <summary>
   /// link to a physical vehicle link
   /// <remarks>An attribute CATEGORY was forseen to allow for an alternative
   /// candidate category. This feature was not in use, and is therefore not
   /// forseen here.</remarks>
   /// </summary>
   [Serializable]
   public class VPhysicalVehicleLinkLink : VOdxElement
   {
      #region Constructors
      /// <summary>
      /// Initializes a new instance of the <see cref="VPhysicalVehicleLinkLink"/> class.
      /// </summary>
      /// <param name="iOdxElement">The odx element.</param>
      /// <param name="iOdxTagEnum">The odx tag.</param>
      public VPhysicalVehicleLinkLink(VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum)
         : base(iOdxElement)
      {
         // Each thread keeps its own resolved target; other threads see it only after calling
         // HasPhysicalVehicleLink.
         this.mpPhysicalVehicleLink = new System.Threading.ThreadLocal<VPhysicalVehicleLink>();
         SetOdxTag(iOdxTagEnum);
         SetRootElement(iOdxElement.GetRootElement());
      }

      /// <summary>
      /// Initializes a new instance of the <see cref="VPhysicalVehicleLinkLink"/> class.
      /// </summary>
      /// <param name="iRhs">The instance to copy.</param>
      /// <param name="iParent">The instance becoming the new parent.</param>
      public VPhysicalVehicleLinkLink(VPhysicalVehicleLinkLink iRhs, VOdxElement iParent)
         : base(iRhs, iParent)
      {
         // The copy gets its own per-thread holder, so its target is kept apart from the source's.
         this.mpPhysicalVehicleLink = new System.Threading.ThreadLocal<VPhysicalVehicleLink>();
         if (iRhs.HasLink())
         {
            ILink link = iRhs.GetLink().CloneLink(this);
            // The cloned link is owned by this object; InnerSetLink avoids a notification while
            // the object is being built.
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
      public VPhysicalVehicleLinkLink Clone(VOdxElement iParent)
      {
         return new VPhysicalVehicleLinkLink(this, iParent);
      }

      /// <summary>
      /// Gets the referenced physical vehicle link.
      /// </summary>
      /// <returns>The referenced instance.</returns>
      public VPhysicalVehicleLink GetPhysicalVehicleLink()
      {
         // Returns null on a thread that has neither set nor resolved the target.
         return this.mpPhysicalVehicleLink.Value;
      }

      /// <summary>
      /// Set a new reference to a physical vehicle link.
      /// </summary>
      /// <param name="iPhysicalVehicleLink">The referenced instance.</param>
      public bool SetPhysicalVehicleLink(VPhysicalVehicleLink iPhysicalVehicleLink, VOdxlink.VLinkType linkType)
      {
         bool result = this.InnerSetPhysicalVehicleLink(iPhysicalVehicleLink, linkType);
         // The notification is raised even when the link did not accept the target.
         this.OnChanged();
         return result;
      }

      private bool InnerSetPhysicalVehicleLink(VPhysicalVehicleLink iPhysicalVehicleLink, VOdxlink.VLinkType linkType)
      {
         // The per-thread value is updated even when there is no ODX link to carry the target, in
         // which case this returns false.
         this.mpPhysicalVehicleLink.Value = iPhysicalVehicleLink;
         if (this.HasLink() && this.GetLink().IsOdxlink())
         {
            VOdxlink odxLink = this.GetLink() as VOdxlink;
            if (odxLink != null)
            {
               return odxLink.SetReferencable(iPhysicalVehicleLink, linkType);
            }
         }

         return false;
      }

      /// <summary>
      /// Determines whether the link references a physical vehicle link.
      /// </summary>
      /// <returns>True, if a physical vehicle link is referenced. False, otherwise.</returns>
      public bool HasPhysicalVehicleLink()
      {
         // Double-checked lazy resolution: a lock-free check of the cache, then the same check
         // again under the lock.
         VPhysicalVehicleLink returnValue = null;
         if ((this.mpPhysicalVehicleLinkCache != null) && this.mpPhysicalVehicleLinkCache.TryGetResult(out returnValue))
         {
            this.mpPhysicalVehicleLink.Value = returnValue;
            return returnValue != null;
         }

         lock (this)
         {
            // Another thread may have filled the cache while this one waited for the lock.
            if ((this.mpPhysicalVehicleLinkCache != null) && this.mpPhysicalVehicleLinkCache.TryGetResult(out returnValue))
            {
               this.mpPhysicalVehicleLink.Value = returnValue;
               return returnValue != null;
            }

            // With no ODX link, no cache is made and every call takes the lock again.
            if (this.HasLink() && this.GetLink().IsOdxlink())
            {
               VOdxlink odxLink = this.GetLink() as VOdxlink;
               if (odxLink != null)
               {
                  returnValue = null;
                  // A failed resolve, or a target of another type, caches null, so later calls
                  // return false without resolving again.
                  if (odxLink.Resolve())
                  {
                     returnValue = odxLink.GetReferencable() as VPhysicalVehicleLink;
                  }
               }

               // The root's cache factory decides how long the cached target stays valid.
               this.mpPhysicalVehicleLinkCache = this.GetRootElement().GetModelCacheFactory().CreateRefModelCache(this, returnValue);
            }

            this.mpPhysicalVehicleLink.Value = returnValue;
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

      private void InnerSetLink(ILink iLink)
      {
         // The old target's back-reference to the current link is removed before the link is
         // replaced.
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
         visitor.VisitPhysicalVehicleLinkLink(this);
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
         return false;
      }

      [System.Runtime.Serialization.OnDeserialized]
      private void RecreatePhysicalVehicleLinkHolder(System.Runtime.Serialization.StreamingContext context)
      {
         this.mpPhysicalVehicleLink = new ThreadLocal<VPhysicalVehicleLink>();
      }

      #endregion

      #region Fields

      /// <summary>
      /// ThreadLocal cannot be serialized. After deserialization this field is recreated empty.
      /// </summary>
      [NonSerialized]
      protected ThreadLocal<VPhysicalVehicleLink> mpPhysicalVehicleLink;

      /// <summary>
      /// cache, intitialized lazily (thread safe) in method HasPhysicalVehicleLink
      /// </summary>
      protected IModelCache<VPhysicalVehicleLink> mpPhysicalVehicleLinkCache;

      protected ILink mpLink;

      #endregion
   }
}
