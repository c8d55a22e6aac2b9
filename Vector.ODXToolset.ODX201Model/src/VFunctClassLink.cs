using System;

namespace Vector.ODXToolset.ODX201Model
{
  /// <summary>
  /// Link element that points at one FUNCT-CLASS through an ILink and resolves the target lazily
  /// through a model cache.
  /// </summary>
  [Serializable]
  public class VFunctClassLink : VOdxElement
  {
    #region Constructors and Copy-Constructor & Clone

    /// <summary>
    /// Constructor (used by the child elements)
    /// </summary>
    public VFunctClassLink(VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum)
      : base(iOdxElement)
    {
      mpFunctClass = new System.Threading.ThreadLocal<VFunctClass>();
      SetOdxTag(iOdxTagEnum);
      SetRootElement(iOdxElement.GetRootElement());
    }

    /// <summary>
    /// Copy-Constructor
    /// </summary>
    public VFunctClassLink(VFunctClassLink iRhs, VOdxElement iParent)
      : base(iRhs, iParent)
    {
      // The clone gets its own ThreadLocal holder, so a value set through either object
      // afterwards is not seen by the other.
      mpFunctClass = new System.Threading.ThreadLocal<VFunctClass>();
      if (iRhs.HasLink())
      {
        // The link is cloned with this element as its owner, so the source and the clone never
        // share one link object.
        ILink newLink = iRhs.GetLink().CloneLink(this);
        this.InnerSetLink(newLink);
      }
    }

    /// <summary>
    /// Initiates the creation of a Clone.
    /// </summary>
    public VFunctClassLink Clone(VOdxElement iParent)
    {
      return new VFunctClassLink(this, iParent);
    }

    #endregion

    #region Getter/Setter for Child Element FUNCT-CLASS

    /// <summary>
    /// Returns the child element FUNCT-CLASS
    /// </summary>
    /// <returns></returns>
    public VFunctClass GetFunctClass()
    {
      // This is only the value for the calling thread; it stays null until HasFunctClass or
      // SetFunctClass has run on that thread.
      return mpFunctClass.Value;
    }

    /// <summary>
    /// Sets the child element FUNCT-CLASS
    /// </summary>
    /// <param name="iFunctClass">the element to set</param>
    /// <param name="linkType">Used to set the attribute xsi:type of the element &lt;ODXLINK&gt;</param>
    /// <returns>true if &lt;LINK&gt; (=olt777 prior) exists and is also a &lt;ODXLINK&gt;</returns>
    public bool SetFunctClass(VFunctClass iFunctClass, VOdxlink.VLinkType linkType)
    {
      bool linkModified = this.InnerSetFunctClass(iFunctClass, linkType);
      this.OnChanged();

      return linkModified;
    }

    private bool InnerSetFunctClass(VFunctClass iFunctClass, VOdxlink.VLinkType linkType)
    {
      // The value is stored even when no ODX link exists, in which case the method returns false.
      mpFunctClass.Value = iFunctClass;
      if (this.HasLink() && this.GetLink().IsOdxlink())
      {
        VOdxlink odxlink = this.GetLink() as VOdxlink;
        if (odxlink != null)
        {
          return odxlink.SetReferencable(iFunctClass, linkType);
        }
      }
      return false;
    }

    /// <summary>
    /// Determines if the child element FUNCT-CLASS has been set,
    /// because it is no mandatory element and/or needs to be manually resolved, see also <see cref="VFunctClassLink.GetFunctClass"/>.
    /// </summary>
    /// <returns>true if the child element is set, false if not</returns>
    public bool HasFunctClass()
    {
      // Fast path without the lock: a cached result, including a cached null, answers directly and
      // refreshes this thread's value.
      IModelCache<VFunctClass> cache = mpFunctClassCache;
      VFunctClass result = null;
      if (cache != null && cache.TryGetResult(out result))
      {
        mpFunctClass.Value = result;
        return result != null;
      }

      lock (this)
      {
        // The cache is checked again under the lock, so threads that both miss the fast path
        // resolve the link only once.
        if ((cache = mpFunctClassCache) != null && cache.TryGetResult(out result))
        {
          mpFunctClass.Value = result;
          return result != null;
        }

        if (this.HasLink() && this.GetLink().IsOdxlink())
        {
          VOdxlink odxlink = this.GetLink() as VOdxlink;
          if (odxlink != null)
          {
            result = null;
            // A failed Resolve leaves result null, and that null is cached as the answer.
            if (odxlink.Resolve())
            {
              result = odxlink.GetReferencable() as VFunctClass;
            }
          }
          // A cache is created only when an ODX link exists; otherwise every call takes the lock
          // again.
          mpFunctClassCache = this.GetRootElement().GetModelCacheFactory().CreateRefModelCache<VFunctClass>(this, result);
        }

        mpFunctClass.Value = result;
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
      // The old ODX link is removed from its target's reference list before it is replaced, so the
      // target loses the stale back reference.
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
      visitor.VisitFunctClassLink(this);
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
    /// Not serialized: after deserialization this holder is recreated empty.
    /// </summary>
    [NonSerialized]
    protected System.Threading.ThreadLocal<VFunctClass> mpFunctClass;

    [System.Runtime.Serialization.OnDeserialized]
    private void OnDeserializedFunctClassLink(System.Runtime.Serialization.StreamingContext context)
    {
      mpFunctClass = new System.Threading.ThreadLocal<VFunctClass>();
    }

    protected IModelCache<VFunctClass> mpFunctClassCache;
    // true if this -> FunctClass exist and is resolved

    protected ILink mpLink; // (\e optional) path to the FunctClass, if not local within the same layer

    #endregion
  }
}
