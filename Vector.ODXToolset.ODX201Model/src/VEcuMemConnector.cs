namespace Vector.ODXToolset.ODX201Model
{
    using System;

    /// <summary>Represents the common base class for element <see cref="VEcuMemConnector"/>.</summary>
    [Serializable]
    public class VEcuMemConnector : VQualified, IReferencable
    {
        #region Construction

        /// <summary>
        /// Instantiates a new instance of class <see cref="VEcuMemConnector"/>.
        /// </summary>
        /// <param name="iOdxElement">The parent element.</param>
        /// <param name="iOdxTagEnum">The <see cref="VOdxTagEnum" /> value to assign to this element.</param>
        public VEcuMemConnector(VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum)
            : base(iOdxElement)
        {
            // The tag is passed in, so the same class serves every element that shares this
            // content model.
            this.SetOdxTag(iOdxTagEnum);
            this.SetRootElement(iOdxElement.GetRootElement());
            // A new instance starts with no incoming references; links register themselves later.
            this.mReferences = new VOdxlinkCollection(this);
            this.mFlashClassCollection = new VFlashClassCollection(this);
            this.mHierarchyElementLinkCollection = new VHierarchyElementLinkCollection(this);
            this.mIdentDescCollection = new VIdentDescCollection(this);
            this.mSessionDescCollection = new VSessionDescCollection(this);
            this.mHasOid = false;
        }

        /// <summary>
        /// Instantiates a new copy of the <paramref name="iRhs"/>.
        /// </summary>
        /// <param name="iRhs">The object to copy.</param>
        /// <param name="iParent">The new parent to assign to this instance.</param>
        public VEcuMemConnector(VEcuMemConnector iRhs, VOdxElement iParent)
            : base(iRhs, iParent)
        {
            // Child collections are deep-copied with this instance as parent.
            this.mFlashClassCollection = new VFlashClassCollection(iRhs.FlashClassCollection(), this);
            this.mSessionDescCollection = new VSessionDescCollection(iRhs.SessionDescCollection(), this);
            this.mIdentDescCollection = new VIdentDescCollection(iRhs.IdentDescCollection(), this);
            this.mHierarchyElementLinkCollection = new VHierarchyElementLinkCollection(iRhs.HierarchyElementLinkCollection(), this);
            // The Id is copied as-is, so source and copy carry the same Id until one is changed.
            this.mId = iRhs.GetId();
            // Incoming references are not copied: links that pointed to the source still point to
            // the source, not to the copy.
            this.mReferences = new VOdxlinkCollection(this);
            this.mHasOid = iRhs.HasOid();
            this.mOid = iRhs.GetOid();
            if (iRhs.HasAdminData() == true)
            {
                // Optional children are cloned only when present, so a missing child stays null in
                // the copy.
                VAdminData lValue = iRhs.GetAdminData().Clone(this);
                this.mAdminData = lValue;
            }
            if (iRhs.HasEcuMemRef() == true)
            {
                VEcuMemLink lValue = iRhs.GetEcuMemRef().Clone(this);
                this.mEcuMemRef = lValue;
            }
        }

        #endregion
        #region Public Methods

        /// <summary>Instantiates a new copy of this <see cref="VEcuMemConnector"/>.</summary>
        /// <param name="iParent">The new parent to assign to the copy.</param>
        /// <returns>Deep copy of this instance.</returns>
        public VEcuMemConnector Clone(VOdxElement iParent)
        {
            return new VEcuMemConnector(this, iParent);
        }

        /// <summary>Gets the <see cref="VAdminData"/> of this instance.</summary>
        /// <returns>The <see cref="VAdminData"/> of this instance.</returns>
        public VAdminData GetAdminData()
        {
            return this.mAdminData;
        }

        /// <summary>Sets the <see cref="VAdminData"/> value of this instance.</summary>
        /// <param name="iAdminData">The <see cref="VAdminData"/> value to set.</param>
        public void SetAdminData(VAdminData iAdminData)
        {
            // The old admin data is unregistered before it is replaced so that its IDs no longer
            // resolve in edit mode.
            if (this.mAdminData != null && this.IsInEditMode == true)
            {
                this.mAdminData.Accept(new IdRefMapRemover(this.GetRootElement()));
            }
             
            this.mAdminData = iAdminData;
            this.OnChanged();
            // The new value is registered only after it is stored and the change notice is raised,
            // so resolvers see the updated tree; passing null just clears the child.
            if (iAdminData != null && this.IsInEditMode == true)
            {
                base.InvokeIdRefMapAdderAndLinkResolver(iAdminData);
            }
        }

        /// <summary>Determines whether this instance has an <see cref="VAdminData"/>.</summary>
        /// <returns><c>true</c> if this instance has an <see cref="VAdminData"/>, otherwise <c>false</c>.</returns>
        public bool HasAdminData()
        {
            return this.mAdminData != null;
        }

        /// <summary>Gets the <see cref="VEcuMemLink"/> of this instance.</summary>
        /// <returns>The <see cref="VEcuMemLink"/> of this instance.</returns>
        public VEcuMemLink GetEcuMemRef()
        {
           return this.mEcuMemRef;
        }
        
        /// <summary>Sets the <see cref="VEcuMemLink"/> value of this instance.</summary>
        /// <param name="iEcuMemRef">The <see cref="VEcuMemLink"/> value to set.</param>
        public void SetEcuMemRef(VEcuMemLink iEcuMemRef)
        {
            // Before the reference is replaced, the old link is removed from its target's
            // reference list so the target does not keep a stale back-reference; unlike
            // SetAdminData, no edit-mode registration takes place here.
            if (this.mEcuMemRef != null && this.mEcuMemRef.HasLink() == true &&  this.mEcuMemRef.GetLink().IsOdxlink())
            {
                VOdxlink lOdxlink = this.mEcuMemRef.GetLink().GetAsOdxlink();
                if (this.mEcuMemRef.GetLink().GetAsOdxlink().HasReferencable() == true)
                {
                    IReferencable lReferencable = this.mEcuMemRef.GetLink().GetAsOdxlink().GetReferencable();
                    lReferencable.References().Remove(lOdxlink);
                }
            }
            this.mEcuMemRef = iEcuMemRef;
            this.OnChanged();
        }
        
        /// <summary>Determines whether this instance has an <see cref="VEcuMemLink"/>.</summary>
        /// <returns><c>true</c> if this instance has an <see cref="VEcuMemLink"/>, otherwise <c>false</c>.</returns>
        public bool HasEcuMemRef()
        {
            return this.mEcuMemRef != null;
        }

        /// <summary>
        /// Provides access to a collection of odxlinks referencing this referencable.
        /// </summary>
        /// <returns>The referencing odxlinks collection.</returns>
        public VOdxlinkCollection References()
        {
            return this.mReferences;
        }

        /// <summary>Provides access to the collection of <see cref="VFlashClass"/>.</summary>
        /// <returns>The collection of <see cref="VFlashClass"/>.</returns>
        public VFlashClassCollection FlashClassCollection()
        {
            return this.mFlashClassCollection;
        }

        /// <summary>Determines whether this instance has a collection of <see cref="VFlashClass"/>.</summary>
        /// <returns><c>true</c> if this instance has a collection of <see cref="VFlashClass"/>, otherwise <c>false</c>.</returns>
        public bool HasFlashClassCollection()
        {
            // These Has methods report whether a collection holds entries; the collection objects
            // themselves always exist after construction.
            return this.mFlashClassCollection.Count() > 0;
        }

        /// <summary>Provides access to the collection of <see cref="VHierarchyElementLink"/>.</summary>
        /// <returns>The collection of <see cref="VHierarchyElementLink"/>.</returns>
        public VHierarchyElementLinkCollection HierarchyElementLinkCollection()
        {
            return this.mHierarchyElementLinkCollection;
        }

        /// <summary>Determines whether this instance has a collection of <see cref="VHierarchyElementLink"/>.</summary>
        /// <returns><c>true</c> if this instance has a collection of <see cref="VHierarchyElementLink"/>, otherwise <c>false</c>.</returns>
        public bool HasHierarchyElementLinkCollection()
        {
            return this.mHierarchyElementLinkCollection.Count() > 0;
        }

        /// <summary>Provides access to the collection of <see cref="VIdentDesc"/>.</summary>
        /// <returns>The collection of <see cref="VIdentDesc"/>.</returns>
        public VIdentDescCollection IdentDescCollection()
        {
            return this.mIdentDescCollection;
        }

        /// <summary>Determines whether this instance has a collection of <see cref="VIdentDesc"/>.</summary>
        /// <returns><c>true</c> if this instance has a collection of <see cref="VIdentDesc"/>, otherwise <c>false</c>.</returns>
        public bool HasIdentDescCollection()
        {
            return this.mIdentDescCollection.Count() > 0;
        }

        /// <summary>Provides access to the collection of <see cref="VSessionDesc"/>.</summary>
        /// <returns>The collection of <see cref="VSessionDesc"/>.</returns>
        public VSessionDescCollection SessionDescCollection()
        {
            return this.mSessionDescCollection;
        }

        /// <summary>Determines whether this instance has a collection of <see cref="VSessionDesc"/>.</summary>
        /// <returns><c>true</c> if this instance has a collection of <see cref="VSessionDesc"/>, otherwise <c>false</c>.</returns>
        public bool HasSessionDescCollection()
        {
            return this.mSessionDescCollection.Count() > 0;
        }
        
        /// <summary>Gets the <c>Oid</c> value of this instance.</summary>
        /// <returns>The <c>Oid</c> value of this instance.</returns>
        public string GetOid()
        {
            return this.mOid;
        }

        /// <summary>Sets the <c>Oid</c> value of this instance.</summary>
        /// <param name="iOid">The <c>Oid</c> value to set.</param>
        public void SetOid(string iOid)
        {
            // Passing null marks the attribute as absent; any other value, including an empty
            // string, marks it present.
            this.mHasOid = iOid != null;
            this.mOid = iOid;
            this.OnChanged();
        }

        /// <summary>Returns a value indicating whether this instance has an attribute <c>Oid</c>.</summary>
        /// <returns><c>true</c> if this instance has an attribute <c>Oid</c>; otherwise <c>false</c>.</returns>
        public bool HasOid()
        {
            return this.mHasOid;
        }

        /// <summary>Marks the attribute <c>Oid</c> as not existing.</summary>
        public void ResetOid()
        {
            // Only the flag is cleared; the stored value stays and is returned by GetOid.
            this.mHasOid = false;
            this.OnChanged();
        }

        /// <summary>Gets the <c>Id</c> of this instance.</summary>
        /// <returns>The <c>Id</c> value of this instance.</returns>
        public string GetId()
        {
            return this.mId;
        }

        /// <summary>Sets the value of <c>Id</c> to this instance.</summary>
        /// <param name="iId">The value to set.</param>
        public void SetId(string iId)
        {
            // The old value is kept so that the change can be reported to reference tracking with
            // both the old and the new Id.
            string lOldValue = this.mId;
            this.mId = iId;
            this.OnChanged();
            // This runs after the field is updated and the change notice is raised, so reference
            // tracking already sees the new Id.
            VReferencableImplemenation.IdHasChanged(this, lOldValue);
        }

        #endregion
        #region Inherited Methods
     
        /// <inheritdoc />
        public override void Accept(VOdxElementVisitor visitor)
        {
            visitor.VisitEcuMemConnector(this);
        }

        /// <inheritdoc />
        public override bool HandleTag(VOdxTagEnum iTagEnum, VOdxElement iElement)
        {
            // The base class gets the tag first, so tags it handles never reach the cases below.
            if (base.HandleTag(iTagEnum, iElement))
            {
                return true;
            }

            switch (iTagEnum)
            {
                case VOdxTagEnum.OT_AdminData:
                    {
                        VAdminData lParameter = iElement as VAdminData;
                        if (lParameter == null)
                        {
                            // A matching tag with an element of the wrong type is refused rather
                            // than stored.
                            return false;
                        }
                        this.SetAdminData(lParameter);
                        break;
                    }
                case VOdxTagEnum.OT_EcuMemRef:
                    {
                        VEcuMemLink lParameter = iElement as VEcuMemLink;
                        if (lParameter == null)
                        {
                            return false;
                        }
                        this.SetEcuMemRef(lParameter);
                        break;
                    }
                default:
                    return false;
            }
            // Reached only by the handled cases, which break out of the switch.
            return true;
        }

        /// <summary>Gets this instance as a <see cref="VOdxElement"/>.</summary>
        /// <returns>This instance as <see cref="VOdxElement"/>.</returns>
        public VOdxElement GetOdxElement()
        {
            return this;
        }

        /// <summary>Registers an odxlink to this referencable.</summary>
        /// <param name="iOdxlinkToRegister">The odxlink to register.</param>
        public void Register(VOdxlink iOdxlinkToRegister)
        {
            VReferencableImplemenation.Register(this, iOdxlinkToRegister);
        }

        /// <summary>Removes an odxlink from referencing this odxlink.</summary>
        /// <param name="iOdxlinkToRegister">The odxlink to deregister.</param>
        public void DeRegister(VOdxlink iOdxlinkToRegister)
        {
            VReferencableImplemenation.DeRegister(this, iOdxlinkToRegister);
        }
        #endregion
        #region Protected Data

        /// <summary>Represents the child element <c>&lt;ADMIN-DATA&gt;</c>.</summary>
        protected VAdminData mAdminData;
        /// <summary>Represents the child element <c>&lt;ECU-MEM-REF&gt;</c>.</summary>
        protected VEcuMemLink mEcuMemRef;
        /// <summary>
        /// Manages the ODXLINKs referencing this element
        /// </summary>
        protected VOdxlinkCollection mReferences;
        /// <summary>Represents the collection of child elements <c>&lt;FLASH-CLASSS&gt;</c>.</summary>
        protected VFlashClassCollection mFlashClassCollection;
        /// <summary>Represents the collection of child elements <c>&lt;HIERARCHY-ELEMENT-LINK&gt;</c>.</summary>
        protected VHierarchyElementLinkCollection mHierarchyElementLinkCollection;
        /// <summary>Represents the collection of child elements <c>&lt;IDENT-DESCS&gt;</c>.</summary>
        protected VIdentDescCollection mIdentDescCollection;
        /// <summary>Represents the collection of child elements <c>&lt;SESSION-DESCS&gt;</c>.</summary>
        protected VSessionDescCollection mSessionDescCollection;
        /// <summary>Represents the required attribute <c>Oid</c>.</summary>
        protected bool mHasOid;
        /// <summary>Represents the required attribute <c>Oid</c>.</summary>
        protected string mOid;
        /// <summary>Represents the required attribute <c>Id</c>.</summary>
        protected string mId;
 
        #endregion
    }
}
