using System;

namespace Vector.ODXToolset.ODX201Model
{
  /// <summary>
  /// Link element that points at one FUNCTIONAL-GROUP through an ILink and resolves the target
  /// lazily through a model cache.
  /// </summary>
  [Serializable]
  public class VFunctionalGroupLink : VOdxElement
  {
    #region Constructors and Copy-Constructor & Clone

    /// <summary>
    /// Constructor (used by the child elements)
    /// </summary>
    public VFunctionalGroupLink(VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum)
      : base(iOdxElement)
    {
      mpFunctionalGroup = new System.Threading.ThreadLocal<VFunctionalGroup>();
      SetOdxTag(iOdxTagEnum);
      SetRootElement(iOdxElement.GetRootElement());
    }

    /// <summary>
    /// Copy-Constructor
    /// </summary>
    public VFunctionalGroupLink(VFunctionalGroupLink iRhs, VOdxElement iParent)
      : base(iRhs, iParent)
    {
      // The clone gets its own ThreadLocal holder, so thread-local values set through one
      // object are not seen by the other.
      mpFunctionalGroup = new System.Threading.ThreadLocal<VFunctionalGroup>();
      if (iRhs.HasLink())
      {
        // The link is cloned with this element as its owner, so the clone does not share the
        // source's link.
        ILink newLink = iRhs.GetLink().CloneLink(this);
        this.InnerSetLink(newLink);
      }
    }

    /// <summary>
    /// Initiates the creation of a Clone.
    /// </summary>
    public VFunctionalGroupLink Clone(VOdxElement iParent)
    {
      return new VFunctionalGroupLink(this, iParent);
    }

    #endregion

    #region Getter/Setter for Child Element FUNCTIONAL-GROUP

    /// <summary>
    /// Returns the child element FUNCTIONAL-GROUP
    /// </summary>
    /// <returns></returns>
    public VFunctionalGroup GetFunctionalGroup()
    {
      // Per-thread value; it is null on a thread where neither HasFunctionalGroup nor
      // SetFunctionalGroup has run.
      return mpFunctionalGroup.Value;
    }

    /// <summary>
    /// Sets the child element FUNCTIONAL-GROUP
    /// </summary>
    /// <param name="iFunctionalGroup">the element to set</param>
    /// <param name="linkType">Used to set the attribute xsi:type of the element &lt;ODXLINK&gt;</param>
    /// <returns>true if &lt;LINK&gt; (=olt777 prior) exists and is also a &lt;ODXLINK&gt;</returns>
    public bool SetFunctionalGroup(VFunctionalGroup iFunctionalGroup, VOdxlink.VLinkType linkType)
    {
      bool linkModified = this.InnerSetFunctionalGroup(iFunctionalGroup, linkType);
      this.OnChanged();

      return linkModified;
    }

    private bool InnerSetFunctionalGroup(VFunctionalGroup iFunctionalGroup, VOdxlink.VLinkType linkType)
    {
      // The value is stored even without an ODX link; the method returns false in that case.
      mpFunctionalGroup.Value = iFunctionalGroup;
      if (this.HasLink() && this.GetLink().IsOdxlink())
      {
        VOdxlink odxlink = this.GetLink() as VOdxlink;
        if (odxlink != null)
        {
          return odxlink.SetReferencable(iFunctionalGroup, linkType);
        }
      }
      return false;
    }

    /// <summary>
    /// Determines if the child element FUNCTIONAL-GROUP has been set,
    /// because it is no mandatory element and/or needs to be manually resolved, see also <see cref="VFunctionalGroupLink.GetFunctionalGroup"/>.
    /// </summary>
    /// <returns>true if the child element is set, false if not</returns>
    public bool HasFunctionalGroup()
    {
      IModelCache<VFunctionalGroup> cache = mpFunctionalGroupCache;
      VFunctionalGroup result = null;
      // Fast path without the lock: a cached result, including a cached null, is returned directly
      // and copied to this thread.
      if (cache != null && cache.TryGetResult(out result))
      {
        mpFunctionalGroup.Value = result;
        return result != null;
      }

      lock (this)
      {
        // The cache is checked again under the lock, so concurrent callers resolve the link only
        // once.
        if ((cache = mpFunctionalGroupCache) != null && cache.TryGetResult(out result))
        {
          mpFunctionalGroup.Value = result;
          return result != null;
        }

        if (this.HasLink() && this.GetLink().IsOdxlink())
        {
          VOdxlink odxlink = this.GetLink() as VOdxlink;
          if (odxlink != null)
          {
            result = null;
            // A failed Resolve is cached as null, so later calls answer false without resolving
            // again.
            if (odxlink.Resolve())
            {
              result = odxlink.GetReferencable() as VFunctionalGroup;
            }
          }
          // The cache is created only when an ODX link is present; otherwise each call locks and
          // checks again.
          mpFunctionalGroupCache = this.GetRootElement().GetModelCacheFactory().CreateRefModelCache<VFunctionalGroup>(this, result);
        }

        mpFunctionalGroup.Value = result;
        return result != null;
      }
    }

    #endregion

    #region Getter/Setter for Attribute LINK

    /// <summary>
    /// Returns the attribute LINK
    /// </summary>
    /// <returns></returns>
    public ILink GetLink()
    {
      return mpLink;
    }

    /// <summary>
    /// Sets the attribute LINK
    /// </summary>
    /// <param name="iLink"></param>
    public void SetLink(ILink iLink)
    {
      this.InnerSetLink(iLink);
      OnChanged();
    }

    private void InnerSetLink(ILink iLink)
    {
      // The old ODX link is taken out of its target's reference list before it is replaced, so no
      // stale back reference stays behind.
      if (this.HasLink() && this.GetLink().IsOdxlink() && this.GetLink().GetAsOdxlink().HasReferencable())
      {
        IReferencable iRef = this.GetLink().GetAsOdxlink().GetReferencable();
        iRef.References().Remove(this.GetLink().GetAsOdxlink());
      }
      mpLink = iLink;
    }

    /// <summary>
    /// Determines if the attribute LINK has been set.
    /// </summary>
    /// <returns>true if the attribute is set, false if not</returns>
    public bool HasLink()
    {
      return mpLink != null;
    }

    #endregion

    #region Accept(Visitor)

    public override void Accept(VOdxElementVisitor visitor)
    {
      visitor.VisitFunctionalGroupLink(this);
    }

    /// <summary>
    /// This function is called from the parent element during parsing to delegate the
    /// handling of a child element to the child element itself.
    /// </summary>
    /// <param name="iTagEnum">tag name</param>
    /// <param name="iElementName">the parsed element</param>
    /// <returns>false if the element could not be handled</returns>
    public override bool HandleTag(VOdxTagEnum iTagEnum, VOdxElement iElementName)
    {
      return false;
    }

    #endregion

    #region Internal Members

    /// <summary>
    /// ThreadLocal cannot be serialized; after deserialization this holder is created again.
    /// </summary>
    [NonSerialized]
    protected System.Threading.ThreadLocal<VFunctionalGroup> mpFunctionalGroup;

    [System.Runtime.Serialization.OnDeserialized]
    private void OnDeserializedFunctionalGroup(System.Runtime.Serialization.StreamingContext iContext)
    {
      mpFunctionalGroup = new System.Threading.ThreadLocal<VFunctionalGroup>();
    }

    protected IModelCache<VFunctionalGroup> mpFunctionalGroupCache;
    // true if this -> FunctionalGroup exist and is resolved

    protected ILink mpLink; // (\e optional) path to the FunctionalGroup, if not local within the same layer

    #endregion
  }
}
