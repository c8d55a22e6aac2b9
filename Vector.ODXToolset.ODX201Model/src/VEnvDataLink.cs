using System;
using System.Runtime.Serialization;
using System.Threading;

namespace Vector.ODXToolset.ODX201Model
{
  /// <summary>
  /// This class support the ENV-DATA-REF.
  /// </summary>
  [Serializable]
  public class VEnvDataLink : VOdxElement, IEnvDataProxy
  {
    public VEnvDataLink(VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum) :
      base(iOdxElement)
    {
      // The resolved ENV-DATA is kept per thread, so each thread sees only the value it resolved
      // or set itself.
      mpEnvData = new ThreadLocal<VEnvData>();

      SetOdxTag(iOdxTagEnum);
      SetRootElement(iOdxElement.GetRootElement());
    }

    public VEnvDataLink(VEnvDataLink iRhs, VOdxElement iParent) :
      base(iRhs, iParent)
    {
      // The clone gets its own thread-local holder, so its resolved value is kept apart from the
      // source's.
      mpEnvData = new ThreadLocal<VEnvData>();

      if (iRhs.HasLink()) { ILink lCopy = iRhs.GetLink().CloneLink(this); InnerSetLink(lCopy); }
    }

    public VEnvDataLink Clone(VOdxElement iParent)
    {
      return new VEnvDataLink(this, iParent);
    }

    public IEnvDataProxy CloneEnvDataProxy(VOdxElement iParent)
    {
      return Clone(iParent);
    }

    public VEnvData GetEnvData()
    {
      return mpEnvData.Value;
    }

    /// <summary>
    /// Sets the Env Data.
    /// </summary>
    /// <param name="iEnvData">The VEnvData to be set.</param>
    public bool SetEnvData(VEnvData iEnvData, VOdxlink.VLinkType linkType)
    {
      bool lOut = InnerSetEnvData(iEnvData, linkType);
      OnChanged();
      return lOut;
    }

    /// <summary>
    /// Sets the Env Data.
    /// </summary>
    /// <param name="iEnvData">The VEnvData to be set.</param>
    private bool InnerSetEnvData(VEnvData iEnvData, VOdxlink.VLinkType linkType)
    {
      // The thread-local value is updated even when there is no ODX link. In that case nothing is
      // linked and false is returned.
      mpEnvData.Value = iEnvData;

      if (HasLink() && GetLink().IsOdxlink())
      {
        VOdxlink lOdxlink = GetLink() as VOdxlink;
        if (lOdxlink != null)
        {
          return lOdxlink.SetReferencable(iEnvData, linkType);
        }
      }
      return false;
    }

    /// <summary>
    /// Checks if the VEnvDataLink has Env Data or not.
    /// </summary>
    /// <returns>true if item has Env Data; otherwise false.</returns>
    public bool HasEnvData()
    {
      VEnvData lEnvData = null;

      // Fast path without a lock: if there is a valid cached result, this thread's value is filled
      // from it.
      if (mpEnvDataCache != null && mpEnvDataCache.TryGetResult(out lEnvData))
      {
        mpEnvData.Value = lEnvData;
        return lEnvData != null;
      }

      lock (this)
      {
        // The cache is checked again under the lock because another thread may have filled it in
        // the meantime.
        if (mpEnvDataCache != null && mpEnvDataCache.TryGetResult(out lEnvData))
        {
          mpEnvData.Value = lEnvData;
          return lEnvData != null;
        }

        if (HasLink() && GetLink().IsOdxlink())
        {
          VOdxlink lOdxlink = GetLink() as VOdxlink;
          if (lOdxlink != null)
          {
            lEnvData = null;
            if (lOdxlink.Resolve())
            {
              lEnvData = lOdxlink.GetReferencable() as VEnvData;
            }
          }
          // A new cache is built only when there is an ODX link. If resolution fails, a null
          // result is cached too.
          mpEnvDataCache = GetRootElement().GetModelCacheFactory().CreateRefModelCache<VEnvData>(this, lEnvData);
        }

        mpEnvData.Value = lEnvData;
        return (lEnvData != null);
      }
    }

    public ILink GetLink()
    {
      return mpLink;
    }

    /// <summary>
    /// Sets the Link.
    /// </summary>
    /// <param name="iLink">The ILink to be set.</param>
    public void SetLink(ILink iLink)
    {
      InnerSetLink(iLink);
      OnChanged();
    }

    /// <summary>
    /// Implementation of SetLink.
    /// </summary>
    /// <param name="iLink">The ILink to be set.</param>
    private void InnerSetLink(ILink iLink)
    {
      // The old ODX link is removed from its target's reference list before the link is replaced.
      if (HasLink() && GetLink().IsOdxlink())
      {
        if (GetLink().GetAsOdxlink().HasReferencable())
        {
          IReferencable lReferencable = GetLink().GetAsOdxlink().GetReferencable();
          lReferencable.References().Remove(GetLink().GetAsOdxlink());
        }
      }

      mpLink = iLink;
    }

    /// <summary>
    /// Checks if the VEnvDataLink has ILink or not.
    /// </summary>
    /// <returns>true if item has ILink; otherwise false.</returns>
    public bool HasLink()
    {
      return mpLink != null;
    }

    /// <see cref="VOdxElement.Accept"/>
    public override void Accept(VOdxElementVisitor visitor)
    {
      visitor.VisitEnvDataLink(this);
    }

    /// <see cref="IEnvDataProxy.IsEnvDataRef"/>
    public bool IsEnvDataRef()
    {
      // This type is always an env data reference, whatever kind of link it uses.
      return true;
    }

    /// <see cref="IEnvDataProxy.GetAsEnvDataRef"/>
    public VEnvDataLink GetAsEnvDataRef()
    {
      return this;
    }

    /// <see cref="IEnvDataProxy.IsEnvData"/>
    public bool IsEnvData()
    {
      return false;
    }

    /// <see cref="IEnvDataProxy.GetAsEnvData"/>
    public VEnvData GetAsEnvData()
    {
      return null;
    }

    /// <see cref="VOdxElement.HandleTag"/>
    public override bool HandleTag(VOdxTagEnum iTagEnum, VOdxElement iElementName)
    {
      return false;
    }

    #region member variables

    [NonSerialized]
    protected ThreadLocal<VEnvData> mpEnvData;

    protected ILink mpLink;

    protected IModelCache<VEnvData> mpEnvDataCache;

    [OnDeserialized]
    private void OnDeserializedEnvData(StreamingContext iContext)
    {
      mpEnvData = new ThreadLocal<VEnvData>();
    }

    #endregion
  }
} // namespace Vector.ODXToolset.ODX201Model
