namespace Vector.ODXToolset.ODX201Model
{
    using System;

    /// <summary>Represents the common base class for the elements <c>&lt;...-INFO-COMPONENT &gt;</c>.</summary>
    [Serializable]
    public abstract class VInfoComponent : VQualified, IReferencable
    {
        #region Abstract Methods

        /// <summary>
        /// Creates a copy of this element and registers it to the element <paramref name="iParent"/>.
        /// </summary>
        /// <param name="iParent">The parent object this whole new tree is registered to.</param>
        /// <returns>The new <see cref="VInfoComponent"/> object.</returns>
        public abstract VInfoComponent CloneInfoComponent(VOdxElement iParent);

        /// <summary>Accepts the visitor.</summary>
        /// <param name="visitor">The visitor to accept.</param>
        public abstract void Accept(VInfoComponentVisitor visitor);
        #endregion
        #region Construction

        /// <summary>
        /// Instantiates a new instance of class <see cref="VInfoComponent"/>.
        /// </summary>
        /// <param name="iOdxElement">The parent element.</param>
        public VInfoComponent(VOdxElement iOdxElement)
            : base(iOdxElement)
        {
            // The root is taken from the parent so that references and child collections resolve
            // in the same document.
            this.SetRootElement(iOdxElement.GetRootElement());
            // A new instance starts with no incoming references; links register themselves later.
            this.mReferences = new VOdxlinkCollection(this);
            this.mMatchingComponentCollection = new VMatchingComponentCollection(this);
            this.mHasOid = false;
        }

        /// <summary>Instantiates a new copy of the <paramref name="iRhs"/>.</summary>
        /// <param name="iRhs">The object to copy.</param>
        /// <param name="iParent">The new parent to assign to this instance.</param>
        public VInfoComponent(VInfoComponent iRhs, VOdxElement iParent)
            : base(iRhs, iParent)
        {
            // Matching components are deep-copied with this instance as parent.
            this.mMatchingComponentCollection = new VMatchingComponentCollection(iRhs.MatchingComponentCollection(), this);
            // The Id is copied as-is, so source and copy share it until one changes.
            this.mId = iRhs.GetId();
            // Incoming references are not copied; links to the source keep pointing to the source.
            this.mReferences = new VOdxlinkCollection(this);
            this.mHasOid = iRhs.HasOid();
            this.mOid = iRhs.GetOid();
        }

        #endregion
        #region Public Methods

        /// <summary>
        /// Provides access to a collection of odxlinks referencing this referencable.
        /// </summary>
        /// <returns>The referencing odxlinks collection.</returns>
        public VOdxlinkCollection References()
        {
            return this.mReferences;
        }

        /// <summary>Provides access to the collection of <see cref="VMatchingComponent"/>.</summary>
        /// <returns>The collection of <see cref="VMatchingComponent"/>.</returns>
        public VMatchingComponentCollection MatchingComponentCollection()
        {
            return this.mMatchingComponentCollection;
        }

        /// <summary>Determines whether this instance has a collection of <see cref="VMatchingComponent"/>.</summary>
        /// <returns><c>true</c> if this instance has a collection of <see cref="VMatchingComponent"/>, otherwise <c>false</c>.</returns>
        public bool HasMatchingComponentCollection()
        {
            return this.mMatchingComponentCollection.Count() > 0;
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
            // Null marks the attribute absent; any other value, including an empty string, marks
            // it present.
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
            // Only the flag is cleared; GetOid still returns the old value.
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
            // The old value is kept so the change can be reported to reference tracking with both
            // Ids.
            string lOldValue = this.mId;
            this.mId = iId;
            this.OnChanged();
            // This runs after the field is updated and the change is raised, so tracking already
            // sees the new Id.
            VReferencableImplemenation.IdHasChanged(this, lOldValue);
        }

        #endregion
        #region Inherited Methods
      
        /// <inheritdoc />
        public override bool HandleTag(VOdxTagEnum iTagEnum, VOdxElement iElement)
        {
            // Only the base class handles tags; this type adds none, so every other tag returns
            // false.
            if (base.HandleTag(iTagEnum, iElement))
            {
                return true;
            }

            switch (iTagEnum)
            {
                default:
                    return false;
            }
        }

        /// <inheritdoc />
        public override string GetXmlTag()
        {
            // Every derived type reports this same XML tag unless it overrides it.
            return "INFO-COMPONENT";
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

        /// <summary>
        /// Manages the ODXLINKs referencing this element
        /// </summary>
        protected VOdxlinkCollection mReferences;
        /// <summary>Represents the collection of child elements <c>&lt;MATCHING-COMPONENTS&gt;</c>.</summary>
        protected VMatchingComponentCollection mMatchingComponentCollection;
        /// <summary>Represents the required attribute <c>Oid</c>.</summary>
        protected bool mHasOid;
        /// <summary>Represents the required attribute <c>Oid</c>.</summary>
        protected string mOid;
        /// <summary>Represents the required attribute <c>Id</c>.</summary>
        protected string mId;
 
        #endregion
    }
}
