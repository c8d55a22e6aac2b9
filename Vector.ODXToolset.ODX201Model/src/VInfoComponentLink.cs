namespace Vector.ODXToolset.ODX201Model
{

    /// <summary>
    /// This is an ODX-class representing a link to an InfoComponent.
    /// </summary>
    [System.SerializableAttribute()]
    public class VInfoComponentLink : VOdxElement
    {
        /// <summary>
        /// Container to store InfoComponent. NULL in case of oid-ref.
        /// </summary>

        [System.NonSerializedAttribute()]
        protected System.Threading.ThreadLocal<VInfoComponent> mpInfoComponent;

        /// <summary>
        /// This cache is serialized, while the thread-local value above is not and is filled again
        /// from the cache.
        /// </summary>
        protected IModelCache<VInfoComponent> mpInfoComponentCache;

        /// <summary>
        /// Link to InfoComponent.
        /// </summary>
        protected ILink mpLink;

        [System.Runtime.Serialization.OnDeserializedAttribute()]
        private void OnDeserializedInfoComponent(System.Runtime.Serialization.StreamingContext iContext)
        {
            this.mpInfoComponent = new System.Threading.ThreadLocal<VInfoComponent>();
        }

        /// <summary>
        /// Construct XML VInfoComponentLink element.
        /// </summary>
        /// <param name="iOdxElement">Logical parent of the element (for XPath).</param>
        /// <param name="iOdxTagEnum">Type of ODX element.</param>
        public VInfoComponentLink(VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum) :
        base(iOdxElement)
        {

            this.mpInfoComponent = new System.Threading.ThreadLocal<VInfoComponent>();
            this.SetOdxTag(iOdxTagEnum);
            SetRootElement(iOdxElement.GetRootElement());
        }

        /// <summary>
        /// Construct XML VInfoComponentLink element. Makes a deep copy of actual link.
        /// </summary>
        /// <param name="iRhs">Element to copy.</param>
        /// <param name="iParent">Logical parent of the element (for XPath).</param>
        public VInfoComponentLink(VInfoComponentLink iRhs, VOdxElement iParent) :
        base(iRhs, iParent)
        {

            // The copy gets its own thread-local holder, so a component set on one is not seen by
            // the other.
            this.mpInfoComponent = new System.Threading.ThreadLocal<VInfoComponent>();
            if (iRhs.HasLink())
            {
                // The link is cloned with this element as owner, and set without a change notice
                // during construction.
                ILink newLink = iRhs.GetLink().CloneLink(this);
                this.InnerSetLink(newLink);
            }
        }

        /// <summary>
        /// Constructs a deep copy of element and return it
        /// </summary>
        /// <param name="iParent">Logical parent of the element (for XPath).</param>
        /// <returns>Deep copy of element.</returns>
        public new VInfoComponentLink Clone(VOdxElement iParent)
        {

            return new VInfoComponentLink(this, iParent);
        }

        /// <summary>
        /// Returns the pointed InfocComponent.
        /// </summary>
        /// <returns>InfocComponent</returns>
        public VInfoComponent GetInfoComponent()
        {

            // The value is per thread; a thread that has not called HasInfoComponent or
            // SetInfoComponent gets null.
            return this.mpInfoComponent.Value;
        }

        /// <summary>
        /// Set the InfoComponent and updates any links.
        /// </summary>
        /// <param name="iInfoComponent">New InfoComponent.</param>
        /// <returns>True on success</returns>
        public bool SetInfoComponent(VInfoComponent iInfoComponent, VOdxlink.VLinkType linkType)
        {

            bool result = this.InnerSetInfoComponent(iInfoComponent, linkType);
            this.OnChanged();

            return result;
        }

        /// <summary>
        /// Set the InfokComponent and updates any links.
        /// </summary>
        /// <param name="iInfoComponent">New InfoComponent.</param>
        /// <returns>True on success</returns>
        private bool InnerSetInfoComponent(VInfoComponent iInfoComponent, VOdxlink.VLinkType linkType)
        {

            this.mpInfoComponent.Value = iInfoComponent;

            // Only an ODX link gets the new target; with no link, or another kind, the component
            // is stored and false is returned.
            if (this.HasLink() && this.GetLink().IsOdxlink())
            {
                if (this.GetLink() is VOdxlink)
                {
                    return ((VOdxlink) this.GetLink()).SetReferencable(iInfoComponent, linkType);
                }
            }
            return false;
        }

        /// <summary>
        /// Returns true if InfoComponent is set.
        /// </summary>
        /// <returns>True if InfoComponent is set, false otherwise.</returns>
        public bool HasInfoComponent()
        {
            VInfoComponent element = null;
            if (mpInfoComponentCache != null)
            {
                // Fast path without the lock: a cached result, null included, is copied to this
                // thread and answered at once.
                if (mpInfoComponentCache.TryGetResult(out element))
                {
                    this.mpInfoComponent.Value = element;
                    return !(element == null);
                }
            }
            lock (this)
            {
                // The cache is checked again under the lock, since another thread may have filled
                // it after the first check.
                if (mpInfoComponentCache != null)
                {
                    if (mpInfoComponentCache.TryGetResult(out element))
                    {
                        this.mpInfoComponent.Value = element;
                        return !(element == null);
                    }
                }
                if (this.HasLink() && this.GetLink().IsOdxlink())
                {
                    if (this.GetLink() is VOdxlink)
                    {
                        VOdxlink lLink = (VOdxlink) this.GetLink();
                        element = null;
                        if (lLink.Resolve())
                        {
                            // A link that fails to resolve, or points to something other than a
                            // VInfoComponent, gives null.
                            element = lLink.GetReferencable() as VInfoComponent;
                        }
                    }
                    // The result, null included, is cached only when the link is an ODX link;
                    // otherwise it is worked out again on every call.
                    mpInfoComponentCache = GetRootElement().GetModelCacheFactory().CreateRefModelCache(this, element);
                }
                this.mpInfoComponent.Value = element;
                return !(element == null);
            }
        }

        /// <summary>
        /// Returns the linked object.
        /// </summary>
        /// <returns>The linked object (may be NULL).</returns>
        public ILink GetLink()
        {
            return this.mpLink;
        }

        /// <summary>
        /// Set the link to an InfoComponent-object.
        /// </summary>
        /// <param name="iLink">Link to be set.</param>
        public void SetLink(ILink iLink)
        {
            this.InnerSetLink(iLink);
            this.OnChanged();
        }

        private void InnerSetLink(ILink iLink)
        {
            // A resolved old ODX link is removed from its target's reference list before it is
            // replaced, so the target holds no reference from this element.
            if (this.HasLink() && this.GetLink().IsOdxlink() && this.GetLink().GetAsOdxlink().HasReferencable())
            {
                var referencable = this.GetLink().GetAsOdxlink().GetReferencable();
                referencable.References().Remove(this.GetLink().GetAsOdxlink());
            }
            this.mpLink = iLink;
        }

        /// <summary>
        /// Returns true if the object has a link.
        /// </summary>
        /// <returns>True if the object has a link.</returns>
        public bool HasLink()
        {
            return !(this.mpLink == null);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            visitor.VisitInfoComponentLink(this);
        }

        public override bool HandleTag(VOdxTagEnum iTagEnum, VOdxElement iElementName)
        {

            // A link element takes no child tags.
            return false;
        }
	}
}
