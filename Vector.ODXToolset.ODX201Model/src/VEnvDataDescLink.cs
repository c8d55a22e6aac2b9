using System;
using System.Runtime.Serialization;
using System.Threading;

namespace Vector.ODXToolset.ODX201Model
{
  /// <summary>
  /// This class support the ENV-DATA-DESC-REF.
  /// </summary>
  [Serializable]
  public class VEnvDataDescLink : VOdxElement, IBasicStructureRefEnvDataDescRefChoice
  {
    public VEnvDataDescLink(VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum) :
      base(iOdxElement)
    {
      // The resolved target is kept per thread, so each thread sees only the value it resolved or
      // set itself.
      mpEnvDataDesc = new ThreadLocal<VEnvDataDesc>();

      SetOdxTag(iOdxTagEnum);
      SetRootElement(iOdxElement.GetRootElement());
    }

    public VEnvDataDescLink(VEnvDataDescLink iRhs, VOdxElement iParent) :
      base(iRhs, iParent)
    {
      // The clone gets its own thread-local holder, so its resolved value is kept apart from the
      // source's.
      mpEnvDataDesc = new ThreadLocal<VEnvDataDesc>();

      if (iRhs.HasLink()) { ILink lCopy = iRhs.GetLink().CloneLink(this); InnerSetLink(lCopy); }
    }

    public VEnvDataDescLink Clone(VOdxElement iParent)
    {
      return new VEnvDataDescLink(this, iParent);
    }

    public IBasicStructureRefEnvDataDescRefChoice CloneBasicStructureRefEnvDataDescRefChoice(VOdxElement iParent)
    {
      return Clone(iParent);
    }

    public VEnvDataDesc GetEnvDataDesc()
    {
      return mpEnvDataDesc.Value;
    }

    public bool SetEnvDataDesc(VEnvDataDesc iEnvDataDesc, VOdxlink.VLinkType linkType)
    {
      bool lOut = InnerSetEnvDataDesc(iEnvDataDesc, linkType);
      OnChanged();
      return lOut;
    }

    private bool InnerSetEnvDataDesc(VEnvDataDesc iEnvDataDesc, VOdxlink.VLinkType linkType)
    {
      // The thread-local value is updated even when there is no ODX link, in which case false is
      // returned.
      mpEnvDataDesc.Value = iEnvDataDesc;

      if (HasLink() && GetLink().IsOdxlink())
      {
        VOdxlink lOdxlink = GetLink() as VOdxlink;
        if (lOdxlink != null)
        {
          return lOdxlink.SetReferencable(iEnvDataDesc, linkType);
        }
      }
      return false;
    }

    /// <summary>
    /// Checks if the VEnvDataDescLink has EnvDataDesc Reference or not.
    /// </summary>
    /// <returns>true if EnvDataDesc has Reference; otherwise false.</returns>
    public bool HasEnvDataDesc()
    {
      VEnvDataDesc lEnvDataDesc = null;

      // Fast path without a lock: if there is a valid cached result, this thread's value is filled
      // from it.
      if (mpEnvDataDescCache != null && mpEnvDataDescCache.TryGetResult(out lEnvDataDesc))
      {
        mpEnvDataDesc.Value = lEnvDataDesc;
        return lEnvDataDesc != null;
      }

      lock (this)
      {
        // The cache is checked again under the lock because another thread may have filled it
        // while this one was waiting.
        if (mpEnvDataDescCache != null && mpEnvDataDescCache.TryGetResult(out lEnvDataDesc))
        {
          mpEnvDataDesc.Value = lEnvDataDesc;
          return lEnvDataDesc != null;
        }

        if (HasLink() && GetLink().IsOdxlink())
        {
          VOdxlink lOdxlink = GetLink() as VOdxlink;
          if (lOdxlink != null)
          {
            lEnvDataDesc = null;
            if (lOdxlink.Resolve())
            {
              lEnvDataDesc = lOdxlink.GetReferencable() as VEnvDataDesc;
            }
          }
          // A new cache is built only when there is an ODX link. If resolution fails, a null
          // result is cached too.
          mpEnvDataDescCache = GetRootElement().GetModelCacheFactory().CreateRefModelCache<VEnvDataDesc>(this, lEnvDataDesc);
        }

        mpEnvDataDesc.Value = lEnvDataDesc;
        return (lEnvDataDesc != null);
      }
    }

    public ILink GetLink()
    {
      return mpLink;
    }

    /// <summary>
    /// Sets the ILink.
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
      // The old link's back-reference is removed from its target before the link is replaced.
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
    /// Checks if the VEnvDataDescLink has ILink or not.
    /// </summary>
    /// <returns>true if item has ILink; otherwise false.</returns>
    public bool HasLink()
    {
      return mpLink != null;
    }

    /// <see cref="VOdxElement.Accept"/>
    public override void Accept(VOdxElementVisitor visitor)
    {
      visitor.VisitEnvDataDescLink(this);
    }

    /// <see cref="IBasicStructureRefEnvDataDescRefChoice.IsBasicStructureRef"/>
    public bool IsBasicStructureRef()
    {
      return false;
    }

    /// <see cref="IBasicStructureRefEnvDataDescRefChoice.GetAsBasicStructureRef"/>
    public VBasicStructureLink GetAsBasicStructureRef()
    {
      return null;
    }

    /// <see cref="IBasicStructureRefEnvDataDescRefChoice.IsEnvDataDescRef()"/>
    public bool IsEnvDataDescRef()
    {
      // This type is always an env data desc reference, whatever kind of link it uses.
      return true;
    }

    /// <see cref="IBasicStructureRefEnvDataDescRefChoice.GetAsEnvDataDescRef()"/>
    public VEnvDataDescLink GetAsEnvDataDescRef()
    {
      return this;
    }

    /// <see cref="VOdxElement.HandleTag"/>
    public override bool HandleTag(VOdxTagEnum iTagEnum, VOdxElement iElementName)
    {
      return false;
    }

    #region member variables

    [NonSerialized]
    protected ThreadLocal<VEnvDataDesc> mpEnvDataDesc;

    protected ILink mpLink;

    protected IModelCache<VEnvDataDesc> mpEnvDataDescCache;

    [OnDeserialized]
    private void OnDeserializedEnvDataDesc(StreamingContext iContext)
    {
      mpEnvDataDesc = new ThreadLocal<VEnvDataDesc>();
    }

    #endregion
  }
} // namespace Vector.ODXToolset.ODX201Model
