namespace Vector.ODXToolset.ODX201Model
{
  using System;
  using System.Runtime.Serialization;


  /// <summary>
  /// Wraps a link to an output parameter and resolves it lazily; an ODXLINK target is registered in
  /// its References, while a short-name link is resolved per diagnostic layer and service context.
  /// </summary>
  [System.SerializableAttribute]
  public class VOutParamIfLink : VOdxElement, IInParamIfSnrefOutParamIfSnrefChoice
  {
    public VOutParamIfLink(VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum) : base(iOdxElement)
    {
      // The resolved target is held per thread, so a resolution made on one thread is not seen by
      // another; each thread must resolve again through HasOutparamif before GetOutparamif gives a
      // value.
      mpOutParamIf = new System.Threading.ThreadLocal<IOutParamIf>();
      SetOdxTag(iOdxTagEnum);
      SetRootElement(iOdxElement.GetRootElement());
    }


    public VOutParamIfLink(VOutParamIfLink iRhs, VOdxElement iParent) : base(iRhs, iParent)
    {
      // The clone gets its own ThreadLocal holder, so setting the target on the clone does not
      // change what the source returns.
      mpOutParamIf = new System.Threading.ThreadLocal<IOutParamIf>();

      if (iRhs.HasLink())
      {
        // The link is cloned with this element as its owner, so the copy never shares a link
        // object with the source.
        ILink newILink = (ILink)iRhs.GetLink().CloneLink(this);
        InnerSetLink(newILink);
      }
    }

    public VOutParamIfLink Clone(VOdxElement iParent)
    {
      return new VOutParamIfLink(this, iParent);
    }

    public IInParamIfSnrefOutParamIfSnrefChoice CloneInParamIfSnrefOutParamIfSnrefChoice(VOdxElement iParent)
    {
      return this.Clone(iParent);
    }

    public ILink GetLink()
    {
      return mpLink as ILink;
    }

    public void SetLink(ILink iLink)
    {
      InnerSetLink(iLink);
      OnChanged();
    }

    /// <summary>
    /// Removes the old ODXLINK from its target's reference list before replacing it, so the target
    /// does not keep a stale back-reference; short-name links hold no registration and are simply
    /// dropped.
    /// </summary>
    private void InnerSetLink(ILink iLink)
    {
      // Deregister from Target.
      if (this.HasLink()
         && this.GetLink().IsOdxlink()
         && this.GetLink().GetAsOdxlink().HasReferencable())
      {
        IReferencable referencable = this.GetLink().GetAsOdxlink().GetReferencable();
        referencable.References().Remove(this.GetLink().GetAsOdxlink());
      }

      mpLink = iLink;
    }

    /// <summary>
    ///  Returns whether an optional part is present or not.
    /// </summary>
    /// <returns> True if the optional part named "Link" is present. </returns>
    public bool HasLink()
    {
      return (mpLink != null);
    }

    public IOutParamIf GetOutparamif()
    {
      return mpOutParamIf.Value;
    }

    public void SetOutparamif(IOutParamIf iOutparamif)
    {
      InnerSetOutparamif(iOutparamif);
      OnChanged();
    }

    private void InnerSetOutparamif(IOutParamIf iOutparamif)
    {
      mpOutParamIf.Value = iOutparamif;
    }

    /// <summary>
    /// The cached result is checked first without a lock, and a hit on that fast path takes no lock
    /// at all. A cached null still counts as a hit and returns false without resolving again.
    /// </summary>
    public bool HasOutparamif(VDiagLayer iDiagLayerContext, VDiagComm iDiagCommContext)
    {
      IOutParamIf resolvedOutParameter = null;

      if (mpOutParamIfCache != null && mpOutParamIfCache.TryGetResult(iDiagLayerContext, iDiagCommContext, out resolvedOutParameter))
      {
        mpOutParamIf.Value = resolvedOutParameter;

        return (resolvedOutParameter != null);
      }

      // Locked so that concurrent loads of cached ODX file resources of the same class in one model do not fail
      lock (this)
      {
        // Second check under the lock, because another thread may have built the cache between the
        // first check and taking the lock.
        if (mpOutParamIfCache != null && mpOutParamIfCache.TryGetResult(iDiagLayerContext, iDiagCommContext, out resolvedOutParameter))
        {
          mpOutParamIf.Value = resolvedOutParameter;
          
          return (resolvedOutParameter != null);
        }


        // résolution des références  symboliques 
        if (this.HasLink() && this.GetLink().IsSnref())
        {
          // The cache is only created for short-name links. For an ODXLINK or no link,
          // resolvedOutParameter stays null and the method returns false, even when SetOutparamif
          // set a value earlier.
          this.mpOutParamIfCache = this.GetRootElement().GetModelCacheFactory().CreateSnRefModelCache<IOutParamIf, VDiagLayer, VDiagComm>(
              this, 
              iDiagLayerContext,
              iDiagCommContext,
              (x, y) =>
              {
                // Locked so that concurrent loads of cached ODX file resources of the same class in one model do not fail
                lock (this)
                {
                  // The factory lambda locks this again; it runs on the same thread while the
                  // outer lock is held, and Monitor is reentrant, so this does not deadlock.
                  VAbstractSnrefResolver resolver = GetRootElement().GetSnrefResolver();

                  if (resolver != null)
                  {
                    VSnref mrLink = this.GetLink() as VSnref;

                    IOutParamIf outParamif = resolver.ResolveOutParamIfSnref(mrLink.GetShortName(), x, y);
                    this.InnerSetOutparamif(outParamif);

                    return outParamif;
                  }
                  return null;
                }
              });

          // The result is read straight back so that this call returns the value the cache has
          // just computed for this context pair.
          mpOutParamIfCache.TryGetResult(iDiagLayerContext, iDiagCommContext, out resolvedOutParameter);
        }

        // Written on every path, so a failed resolution clears any earlier value held by this
        // thread.
        mpOutParamIf.Value = resolvedOutParameter;

        return (resolvedOutParameter != null);
      }
    }

    /// <summary>
    ///  Returns whether an optional part is present or not.
    /// </summary>
    /// <returns> True if the optional part named "Outparamif" is present. </returns>
    public bool HasOutparamif(VMultipleEcuJob iContext)
    {
      // résolution des références  symboliques 
      if (this.HasLink() && this.GetLink().IsSnref())
      {
        VAbstractSnrefResolver resolver = GetRootElement().GetSnrefResolver();

        if (resolver != null)
        {
          VSnref mrLink = this.GetLink() as VSnref;

          IOutParamIf outParamif = resolver.ResolveOutParamIfSnref(mrLink.GetShortName(), iContext);

          this.InnerSetOutparamif(outParamif);
        }
      }

      return (mpOutParamIf.Value != null);
    }

    public override void Accept(VOdxElementVisitor visitor)
    {
      visitor.VisitOutParamIfLink(this);
    }

    #region IInParamIfSnrefOutParamIfSnrefChoice Members

    public bool IsInParamIfSnref()
    {
      return false;
    }

    public VInParamIfLink GetAsInParamIfSnref()
    {
      return null;
    }

    public bool IsOutParamIfSnref()
    {
      // Throws when no link is set, because the value is read without a check.
      return mpLink.IsSnref();
    }

    public VOutParamIfLink GetAsOutParamIfSnref()
    {
      return this;
    }

    #endregion


    // ################
    // public interface
    // ################
    public override bool HandleTag(VOdxTagEnum iTagEnum, VOdxElement iElementName)
    {
      // This element has no child tags, so every tag is refused.
      return false;
    }

    [System.NonSerialized]
    protected System.Threading.ThreadLocal<IOutParamIf> mpOutParamIf;

    [OnDeserialized]
    private void OnDeserializedOutParamIfLink(StreamingContext context)
    {
      mpOutParamIf = new System.Threading.ThreadLocal<IOutParamIf>();
    }

    protected IModelCache<IOutParamIf, VDiagLayer, VDiagComm> mpOutParamIfCache;

    protected ILink mpLink;
  }
}
