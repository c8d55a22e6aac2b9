using System;
using System.Runtime.Serialization;

namespace Vector.ODXToolset.ODX201Model
{
  /// <summary>
  /// Link element that points at one FLASHDATA through an ILink and resolves the target lazily
  /// through a model cache.
  /// </summary>
  [Serializable]
  public class VFlashdataLink : VOdxElement
  {
    #region Constructors and Copy-Constructor & Clone

    /// <summary>
    /// Constructor (used by the child elements)
    /// </summary>
    public VFlashdataLink(VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum)
      : base(iOdxElement)
    {
      mpFlashdata = new System.Threading.ThreadLocal<VFlashdata>();
      SetOdxTag(iOdxTagEnum);
      SetRootElement(iOdxElement.GetRootElement());
    }

    /// <summary>
    /// Copy-Constructor
    /// </summary>
    public VFlashdataLink(VFlashdataLink iRhs, VOdxElement iParent)
      : base(iRhs, iParent)
    {
      // The clone gets its own ThreadLocal holder, so a value set through either object
      // afterwards is not seen by the other.
      mpFlashdata = new System.Threading.ThreadLocal<VFlashdata>();
      if (iRhs.HasLink())
      {
        // The link is cloned with this element as its owner, so the clone never shares the
        // source's link object.
        ILink newLink = iRhs.GetLink().CloneLink(this);
        this.InnerSetLink(newLink);
      }
    }

    /// <summary>
    /// Initiates the creation of a Clone.
    /// </summary>
    public VFlashdataLink Clone(VOdxElement iParent)
    {
      return new VFlashdataLink(this, iParent);
    }

    #endregion

    #region Getter/Setter for Child Element FLASHDATA

    /// <summary>
    /// Returns the child element FLASHDATA
    /// </summary>
    /// <returns></returns>
    public VFlashdata GetFlashdata()
    {
      // This is only the value stored for the calling thread; it stays null until HasFlashdata or
      // SetFlashdata has run on that thread.
      return mpFlashdata.Value;
    }

    /// <summary>
    /// Sets the child element FLASHDATA
    /// </summary>
    /// <param name="iFlashdata">the element to set</param>
    /// <param name="linkType">Used to set the attribute xsi:type of the element &lt;ODXLINK&gt;</param>
    /// <returns>true if &lt;LINK&gt; (=olt777 prior) exists and is also a &lt;ODXLINK&gt;</returns>
    public bool SetFlashdata(VFlashdata iFlashdata, VOdxlink.VLinkType linkType)
    {
      bool linkModified = this.InnerSetFlashdata(iFlashdata, linkType);
      this.OnChanged();

      return linkModified;
    }

    private bool InnerSetFlashdata(VFlashdata iFlashdata, VOdxlink.VLinkType linkType)
    {
      // The thread-local value is set even when there is no ODX link, so GetFlashdata returns the
      // new element while the method returns false.
      mpFlashdata.Value = iFlashdata;
      if (this.HasLink() && this.GetLink().IsOdxlink())
      {
        VOdxlink odxlink = this.GetLink() as VOdxlink;
        if (odxlink != null)
        {
          return odxlink.SetReferencable(iFlashdata, linkType);
        }
      }
      return false;
    }

    /// <summary>
    /// Determines if the child element FLASHDATA has been set,
    /// because it is no mandatory element and/or needs to be manually resolved, see also <see cref="VFlashdataLink.GetFlashdata"/>.
    /// </summary>
    /// <returns>true if the child element is set, false if not</returns>
    public bool HasFlashdata()
    {
      // Fast path without the lock: a cache that already holds a result, including a null result,
      // answers directly and refreshes this thread's value.
      IModelCache<VFlashdata> cache = mpFlashdataCache;
      VFlashdata result = null;
      if (cache != null && cache.TryGetResult(out result))
      {
        mpFlashdata.Value = result;
        return result != null;
      }

      // The cache is checked again under the lock, so two threads that both miss the fast path
      // resolve the link only once.
      lock (this)
      {
        if ((cache = mpFlashdataCache) != null && cache.TryGetResult(out result))
        {
          mpFlashdata.Value = result;
          return result != null;
        }

        if (this.HasLink() && this.GetLink().IsOdxlink())
        {
          VOdxlink odxlink = this.GetLink() as VOdxlink;
          if (odxlink != null)
          {
            // A failed Resolve is cached as null, so later calls return false without trying to
            // resolve again until the cache gives up its result.
            result = null;
            if (odxlink.Resolve())
            {
              result = odxlink.GetReferencable() as VFlashdata;
            }
          }
          // A cache is created only when an ODX link exists; without one nothing is cached and
          // every call takes the lock again.
          mpFlashdataCache = this.GetRootElement().GetModelCacheFactory().CreateRefModelCache<VFlashdata>(this, result);
        }

        mpFlashdata.Value = result;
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
      // Before the link is replaced, the old ODX link is removed from its target's reference list
      // so the target does not keep a stale back reference.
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
      visitor.VisitFlashdataLink(this);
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
    /// Thread-local values cannot be serialized, so this field is recreated empty after
    /// deserialization.
    /// </summary>
    [NonSerialized]
    protected System.Threading.ThreadLocal<VFlashdata> mpFlashdata;

    protected IModelCache<VFlashdata> mpFlashdataCache;
    // true if this -> Flashdata exist and is resolved

    protected ILink mpLink; // (\e optional) path to the Flashdata, if not local within the same layer

    [OnDeserialized]
    private void RecreateFlashdataHolder(StreamingContext context)
    {
      if (mpFlashdata == null)
      {
        mpFlashdata = new System.Threading.ThreadLocal<VFlashdata>();
      }
    }

    #endregion
  }
}
