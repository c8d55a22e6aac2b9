namespace Vector.ODXToolset.ODX201Model
{
   using System;

   /// <summary>
   /// Physical vehicle link, referenced by <see cref="VPhysicalVehicleLinkLink"/>.
   /// </summary>
   [Serializable]
   public class VPhysicalVehicleLink : VQualified, IReferencable
   {
      #region Enums

      /// <summary>
      /// Type of the physical vehicle link. <b>Mandatory</b>
      /// </summary>
      public enum VPhysicalLinkType
      {
         /// <summary>
         /// <see cref="VPhysicalLinkType"/>
         /// </summary>
         PL_Iso118982Dwcan,

         /// <summary>
         /// <see cref="VPhysicalLinkType"/>
         /// </summary>
         PL_Iso118983Dwftcan,

         /// <summary>
         /// <see cref="VPhysicalLinkType"/>
         /// </summary>
         PL_Iso119921Dwcan,

         /// <summary>
         /// <see cref="VPhysicalLinkType"/>
         /// </summary>
         PL_Iso91412Uart,

         /// <summary>
         /// <see cref="VPhysicalLinkType"/>
         /// </summary>
         PL_Iso142301Uart,

         /// <summary>
         /// <see cref="VPhysicalLinkType"/>
         /// </summary>
         PL_Iso11898Raw,

         /// <summary>
         /// <see cref="VPhysicalLinkType"/>
         /// </summary>
         PL_SaeJ1850Vpw,

         /// <summary>
         /// <see cref="VPhysicalLinkType"/>
         /// </summary>
         PL_SaeJ1850Pwm,

         /// <summary>
         /// <see cref="VPhysicalLinkType"/>
         /// </summary>
         PL_SaeJ2610Uart,

         /// <summary>
         /// <see cref="VPhysicalLinkType"/>
         /// </summary>
         PL_SaeJ1708Uart,

         /// <summary>
         /// <see cref="VPhysicalLinkType"/>
         /// </summary>
         PL_SaeJ193911Dwcan,

         /// <summary>
         /// <see cref="VPhysicalLinkType"/>
         /// </summary>
         PL_Gmw3089Swcan,

         /// <summary>
         /// <see cref="VPhysicalLinkType"/>
         /// </summary>
         PL_Xde5024Uart,

         /// <summary>
         /// <see cref="VPhysicalLinkType"/>
         /// </summary>
         PL_CcdUart,

         /// <summary>
         /// Internal state which is used by the deserialization library.
         /// </summary>
         endPhysicalLinkType
      }

      #endregion

      #region Constructors
      /// <summary>
      /// Initializes a new instance of the <see cref="VPhysicalVehicleLink"/> class.
      /// </summary>
      /// <param name="iOdxElement">The odx element.</param>
      /// <param name="iOdxTagEnum">The odx tag.</param>
      public VPhysicalVehicleLink(VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum)
         : base(iOdxElement)
      {
         this.SetOdxTag(iOdxTagEnum);
         this.SetRootElement(iOdxElement.GetRootElement());
         // The link collection holds the ODX links that point at this element; IdHasChanged uses
         // it to update them.
         this.mReferences = new VOdxlinkCollection(this);
         this.mLinkComparamRefCollection = new VLinkComparamRefCollection(this);
         this.mVehicleConnectorPinLinkCollection = new VVehicleConnectorPinLinkCollection(this);
         // No OID until SetOid is called with a non-null value.
         this.mHasOid = false;
         // The type starts at its sentinel and must be set, since the type is mandatory.
         this.mType = VPhysicalLinkType.endPhysicalLinkType;
      }

      /// <summary>
      /// Initializes a new instance of the <see cref="VPhysicalVehicleLink"/> class.
      /// </summary>
      /// <param name="iRhs">The instance to copy.</param>
      /// <param name="iParent">The instance becoming the new parent.</param>
      public VPhysicalVehicleLink(VPhysicalVehicleLink iRhs, VOdxElement iParent)
         : base(iRhs, iParent)
      {
         // Child collections are deep-copied with this object as the new parent.
         this.mVehicleConnectorPinLinkCollection =
             new VVehicleConnectorPinLinkCollection(iRhs.VehicleConnectorPinLinkCollection(), this);
         this.mLinkComparamRefCollection = new VLinkComparamRefCollection(iRhs.LinkComparamRefCollection(), this);
         this.mId = iRhs.GetId();
         // The copy starts with no references of its own; links pointing at the source still count
         // only for the source.
         this.mReferences = new VOdxlinkCollection(this);
         // The OID value is copied even when the flag is false, so flag and value travel together.
         this.mHasOid = iRhs.HasOid();
         this.mOid = iRhs.GetOid();
         // This calls the GetType below, not object.GetType, because this class hides it.
         this.mType = iRhs.GetType();
      }
      #endregion

      #region Methods
      /// <summary>
      /// Creates a copy of this instance.
      /// </summary>
      /// <param name="iParent">Instance becoming the new parent.</param>
      /// <returns>The cloned instance.</returns>
      public VPhysicalVehicleLink Clone(VOdxElement iParent)
      {
         return new VPhysicalVehicleLink(this, iParent);
      }

      /// <summary>
      /// <see cref="IReferencable.References"/>
      /// </summary>
      /// <returns></returns>
      public VOdxlinkCollection References()
      {
         // Returns the live collection; changes to it change this element's set of
         // back-references.
         return this.mReferences;
      }

      /// <summary>
      /// Gets the link comparam ref collection.
      /// </summary>
      /// <returns></returns>
      /// <remarks>Attention: Skipping a return value is not an error.</remarks>
      public VLinkComparamRefCollection LinkComparamRefCollection()
      {
         return this.mLinkComparamRefCollection;
      }

      /// <summary>
      /// Determines whether [has link comparam ref collection].
      /// </summary>
      /// <returns>True, if there are some link comparam elements.</returns>
      public bool HasLinkComparamRefCollection()
      {
         // True only when there is at least one element; the collection itself is never null.
         return this.mLinkComparamRefCollection.Count() > 0;
      }

      /// <summary>
      /// Gets the vehicle connector pin link collection.
      /// </summary>
      /// <returns>The collection.</returns>
      /// <remarks>Attention: Skipping a return value is not an error.</remarks>
      public VVehicleConnectorPinLinkCollection VehicleConnectorPinLinkCollection()
      {
         return this.mVehicleConnectorPinLinkCollection;
      }

      /// <summary>
      /// Gets the type of the physical vehicle link. <b>Mandatory</b>
      /// </summary>
      /// <returns>The physical link type.</returns>
      public VPhysicalLinkType GetType()
      {
         // This hides object.GetType. Called through an object reference, the runtime type is
         // returned instead.
         return this.mType;
      }

      /// <summary>
      /// Sets the type of the physical vehicle link. <b>Mandatory</b>
      /// </summary>
      /// <param name="iType">Type of the physical vehicle link.</param>
      public void SetType(VPhysicalLinkType iType)
      {
         this.mType = iType;
         this.OnChanged();
      }

      /// <summary>
      /// Resets the type of the physical vehicle link. <b>Mandatory</b>
      /// </summary>
      public void ResetType()
      {
         this.mType = VPhysicalLinkType.endPhysicalLinkType;
         this.OnChanged();
      }

      /// <summary>
      /// Gets the ID.
      /// </summary>
      /// <returns>The ID.</returns>
      public string GetId()
      {
         return this.mId;
      }

      /// <summary>
      /// Sets the ID and notifies the references about the change.
      /// </summary>
      /// <param name="iId">The ID.</param>
      public void SetId(string iId)
      {
         // The old ID is kept so that the references registered under it can be found and updated.
         string oldId = this.mId;
         this.mId = iId;
         // Listeners are notified before the references are updated, so they may still see links
         // holding the old ID.
         this.OnChanged();
         VReferencableImplemenation.IdHasChanged(this, oldId);
      }

      /// <summary>
      /// Gets the OID.
      /// </summary>
      /// <returns>The OID.</returns>
      public string GetOid()
      {
         return this.mOid;
      }

      /// <summary>
      /// Sets the OID.
      /// </summary>
      /// <param name="iOid">The OID.</param>
      public void SetOid(string iOid)
      {
         // Null means "no OID". An empty string still counts as set.
         this.mHasOid = iOid != null;
         this.mOid = iOid;
         this.OnChanged();
      }

      /// <summary>
      /// Determines whether this has OID.
      /// </summary>
      /// <returns>True, if OID is set. False, otherwise.</returns>
      public bool HasOid()
      {
         return this.mHasOid;
      }

      /// <summary>
      /// Resets the OID.
      /// </summary>
      public void ResetOid()
      {
         // Only the flag is cleared; GetOid still returns the old string.
         this.mHasOid = false;
         this.OnChanged();
      }

      /// <summary>
      /// <see cref="VOdxElement.Accept"/>
      /// </summary>
      /// <param name="visitor"></param>
      public override void Accept(VOdxElementVisitor visitor)
      {
         visitor.VisitPhysicalVehicleLink(this);
      }

      /// <summary>
      /// Used by the deserialization to handle the sub elements.
      /// <see cref="VOdxElement.HandleTag"/>
      /// </summary>
      /// <param name="iTagEnum">The tag enum.</param>
      /// <param name="iElement">The element.</param>
      /// <returns>True, if the sub element is handled successfully. False, otherwise.</returns>
      public override bool HandleTag(VOdxTagEnum iTagEnum, VOdxElement iElement)
      {
         // Only the base class's children are handled; this class adds no tags of its own.
         if (base.HandleTag(iTagEnum, iElement))
         {
            return true;
         }

         return false;
      }

      #endregion

      #region IReferencable Members

      /// <summary>
      /// <see cref="IReferencable.GetOdxElement"/>
      /// </summary>
      /// <returns></returns>
      public VOdxElement GetOdxElement()
      {
         // This element is the referenced object itself.
         return this;
      }

      /// <summary>
      /// <see cref="Vector.ODXToolset.ODX201Model.VReferencableImplemenation.Register"/>
      /// </summary>
      /// <param name="iOdxlinkToRegister"></param>
      public void Register(VOdxlink iOdxlinkToRegister)
      {
         // Registration goes through the shared helper, so all referencable types keep their
         // back-references the same way.
         VReferencableImplemenation.Register(this, iOdxlinkToRegister);
      }

      /// <summary>
      /// <see cref="Vector.ODXToolset.ODX201Model.VReferencableImplemenation.DeRegister"/>
      /// </summary>
      /// <param name="iOdxlinkToRegister"></param>
      public void DeRegister(VOdxlink iOdxlinkToRegister)
      {
         VReferencableImplemenation.DeRegister(this, iOdxlinkToRegister);
      }
      #endregion

      #region Fields

      ///<summary>
      ///Reference to odxlinks
      ///</summary>
      protected VOdxlinkCollection mReferences;

      /// <summary>
      /// An instance of type VLinkComparamRefCollection used to contain <see cref="VLinkComparamRef"/> link comparams
      /// <b>+ @optional</b>
      /// </summary>
      protected VLinkComparamRefCollection mLinkComparamRefCollection;

      /// <summary>
      /// Collection of pin pairs linked in an ECU -- wire pair relationship.<b>+ @optional</b>
      /// </summary>
      protected VVehicleConnectorPinLinkCollection mVehicleConnectorPinLinkCollection;

      /// <summary>
      /// ID for the physical vehicle link.<b>Mandatory</b>
      /// </summary>
      protected string mId = "";

      /// <summary>
      /// Whether OID is set.<b>+ @optional</b>
      /// </summary>
      protected bool mHasOid;

      /// <summary>
      /// Open Document Index.<b>+ @optional</b>
      /// </summary>
      protected string mOid = "";

      /// <summary>
      /// Type of the <see cref="VPhysicalVehicleLink"/> <b>Mandatory</b>
      /// </summary>
      protected VPhysicalLinkType mType;
      #endregion
   }
}
