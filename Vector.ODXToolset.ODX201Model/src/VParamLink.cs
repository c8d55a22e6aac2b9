/*
 * A parameter instance that refers to its VParam by a short-name reference or by an ODXLINK.
 * HasParam resolves a short-name reference within a request, response or basic-structure context
 * plus a diagnostic layer. It caches the result per context pair in a revision-checked cache and
 * rebuilds that cache when the model revision changes. The last result is also kept in a
 * per-thread slot that GetParam reads, so a caller normally calls HasParam before GetParam on the
 * same thread. SetParam and SetLink raise OnChanged, while the internal resolution path stores its
 * result without raising it.
 */
using System;
using System.Runtime.Serialization;
using System.Threading;

namespace Vector.ODXToolset.ODX201Model
{
  /// <summary>
  /// User instance of VParam (container and def).
  /// </summary>
  [Serializable]
  public class VParamLink : VOdxElement
  {
    #region DTD for VParamLink
    /// <?xml version="1.0" encoding="utf-8"?>
    /// <!ELEMENT PARAM (snref | ODXLINK)>
    /// 
    /// <!-- PARAM - Parameter Instance (Def) -->
    /// 
    /// <!ATTLIST PARAM
    ///   %ATTLIB;
    /// >
    /// 
    /// <!ELEMENT ODXLINK (snref)>
    /// <!-- ODXLINK - Override link, or reference link -->
    /// 
    /// <!ATTLIST ODXLINK
    ///   %ATTLIB;
    ///   ID-REF %IDREF; #REQUIRED
    ///   DOCREF CDATA #REQUIRED
    ///   DOCTYPE (FLASH | CONTAINER | LAYER | MULTIPLE-ECU-JOB-SPEC) #REQUIRED
    /// >
    /// <!ELEMENT snref EMPTY>
    /// <!-- snref - Short Name Reference -->
    /// 
    /// <!ATTLIST snref
    ///   %ATTLIB;
    ///   SHORT-NAME CDATA #REQUIRED
    /// >
    /// <!ENTITY % ATTLIB '
    /// (empty)
    /// '>
    /// <!ENTITY % ATTLIB '
    /// (empty)
    /// '>
    /// <!ENTITY % IDREF "NMTOKEN">
    /// </summary>
    #endregion

    #region Construction
    public VParamLink(VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum)
      : base(iOdxElement)
    {
      // Each thread sees its own value, and it starts out null on every thread until that thread
      // calls SetParam or HasParam.
      mpParam = new ThreadLocal<VParam>();
      SetOdxTag(iOdxTagEnum);
      // The root is needed later, because the cache factory and the short-name resolver are both
      // fetched through GetRootElement.
      SetRootElement(iOdxElement.GetRootElement());
    }
    #endregion

    #region Clone & Comparison
    public VParamLink(VParamLink iRhs, VOdxElement iParent)
      : base(iRhs, iParent)
    {
      // The clone gets its own per-thread storage, so setting the parameter on one is not
      // visible through the other.
      mpParam = new ThreadLocal<VParam>();
      // Only the link is copied, cloned under the new element; the clone starts with no cache and
      // no resolved parameter, so it resolves afresh.
      if (iRhs.HasLink())
      {
        ILink lLink = iRhs.GetLink().CloneLink(this);
        InnerSetLink(lLink);
      }
    }
    public VParamLink Clone(VOdxElement iParent)
    {
      return new VParamLink(this, iParent);
    }
    #endregion

    #region Getter/Setter
    /// <summary>
    /// Returns only what was stored on the calling thread, for example by the last HasParam call
    /// there; it never triggers resolution itself.
    /// </summary>
    public VParam GetParam()
    {
      return mpParam.Value;
    }
    public void SetParam(VParam iParam)
    {
      InnerSetParam(iParam);
      OnChanged();
    }

    /// <summary>
    /// Used by the resolution path so that storing a looked-up parameter does not raise OnChanged
    /// the way SetParam does.
    /// </summary>
    private void InnerSetParam(VParam iParam)
    {
      mpParam.Value = iParam;
    }

    public bool HasParam(VRequest iRequestContext, VDiagLayer iDiagLayerContext)
    {
      // The typed overloads all upcast to VQualified so they share one cache keyed by (context,
      // layer); ResolveSnref recovers the concrete type later.
      return HasParam((VQualified)iRequestContext, iDiagLayerContext);
    }
    public bool HasParam(VResponse iResponseContext, VDiagLayer iDiagLayerContext)
    {
      return HasParam((VQualified)iResponseContext, iDiagLayerContext);
    }
    public bool HasParam(VBasicStructure iBasicStructureContext, VDiagLayer iDiagLayerContext)
    {
      return HasParam((VQualified)iBasicStructureContext, iDiagLayerContext);
    }
    /// <summary>
    /// Looks up the cache once without the lock and again inside it, and only then builds a new
    /// cache; a cache is built only for a short-name link. Example: the first call with (request R,
    /// layer L) finds no cache, builds one and resolves; a repeat with (R, L) is served by the
    /// first check; (R2, L) on the same revision computes a new entry. Whatever the outcome, the
    /// result is written to this thread's slot and true means it was not null.
    /// </summary>
    public bool HasParam(VQualified iPrimitiveContext, VDiagLayer iDiagLayerContext)
    {
      VParam cacheResult = null;
      if (mpParamCache != null && mpParamCache.TryGetResult(iPrimitiveContext, iDiagLayerContext, out cacheResult))
      {
        mpParam.Value = cacheResult;
        return cacheResult != null;
      }
      lock (this)
      {
        if (mpParamCache!=null && mpParamCache.TryGetResult(iPrimitiveContext, iDiagLayerContext, out cacheResult))
        {
          mpParam.Value = cacheResult;
          return cacheResult != null;
        }
        // ODXLINKs and missing links get no cache here, so they end with a null result and false.
        if (HasLink() && GetLink().IsSnref())
        {
          mpParamCache = GetRootElement().GetModelCacheFactory().CreateSnRefModelCache(
              this,
              iPrimitiveContext,
              iDiagLayerContext,
              (x, y) =>
                  {
                    lock (this)
                    {
                      return ResolveSnref(x, y);
                    }
                  });
          // The new cache captures the current revision, and this call computes and stores the
          // entry for the requested contexts.
          mpParamCache.TryGetResult(iPrimitiveContext, iDiagLayerContext, out cacheResult);
        }
        // A failed lookup also overwrites the thread slot with null, so GetParam no longer returns
        // a value from an earlier call.
        mpParam.Value = cacheResult;
        return cacheResult != null;
      }
    }

    /// <summary>
    /// Returns null when the root has no resolver, when the link object is not itself a VSnref, or
    /// when the context is none of the three supported types. Types are tested in order: request,
    /// then response, then basic structure. A successful result is also stored in this thread's
    /// slot.
    /// </summary>
    private VParam ResolveSnref(VQualified iPrimitiveContext, VDiagLayer iDiagLayerContext)
    {
      VAbstractSnrefResolver lSnrefResolver = GetRootElement().GetSnrefResolver();
      if (lSnrefResolver == null)
      {
        return null;
      }

      VSnref lSnrefTemp = GetLink() as VSnref;
      if (lSnrefTemp == null)
      {
        return null;
      }

      VParam lParamCmp;
      VRequest lRqCmp = iPrimitiveContext as VRequest;
      if (lRqCmp != null)
      {
        lParamCmp = lSnrefResolver.ResolveParamSnref(lSnrefTemp.GetShortName(), lRqCmp, iDiagLayerContext);
        InnerSetParam(lParamCmp);
        return lParamCmp;
      }

      VResponse lRpCmp = iPrimitiveContext as VResponse;
      if (lRpCmp != null)
      {
        lParamCmp = lSnrefResolver.ResolveParamSnref(lSnrefTemp.GetShortName(), lRpCmp, iDiagLayerContext);
        InnerSetParam(lParamCmp);
        return lParamCmp;
      }

      VBasicStructure lBsCmp = iPrimitiveContext as VBasicStructure;
      if (lBsCmp != null)
      {
        lParamCmp = lSnrefResolver.ResolveParamSnref(lSnrefTemp.GetShortName(), lBsCmp, iDiagLayerContext);
        InnerSetParam(lParamCmp);
        return lParamCmp;
      }
      return null;
    }

    public ILink GetLink()
    {
      return mpLink;
    }
    public void SetLink(ILink iLink)
    {
      InnerSetLink(iLink);
      OnChanged();
    }
    /// <summary>
    /// Before replacing the link, an old ODXLINK that has a target is removed from that target's
    /// References, so the target stops listing a link this element no longer holds; the new link is
    /// not registered here.
    /// </summary>
    private void InnerSetLink(ILink iLink)
    {
      if (HasLink() && GetLink().IsOdxlink() && GetLink().GetAsOdxlink().HasReferencable())
      {
        IReferencable lReferencable = GetLink().GetAsOdxlink().GetReferencable();
        lReferencable.References().Remove(GetLink().GetAsOdxlink());
      }
      mpLink = iLink;
    }

    public bool HasLink()
    {
      return (null != mpLink);
    }
    #endregion

    #region Visitor-Pattern        
    public override void Accept(VOdxElementVisitor visitor)
    {
      visitor.VisitParamLink(this);
    }

    #endregion

    #region Tag-Handling
    /// <summary>
    /// Returns false for every tag.
    /// </summary>
    public override bool HandleTag(VOdxTagEnum iTagEnum, VOdxElement iElementName)
    {
      return false;
    }
    #endregion

    #region Fields

    /// <summary>
    /// Null means no link; HasLink reports exactly this.
    /// </summary>
    protected ILink mpLink;
    /// <summary>
    /// Not serialized; it is recreated empty after deserialization.
    /// </summary>
    [NonSerialized]
    protected ThreadLocal<VParam> mpParam;
    /// <summary>
    /// Without this, mpParam would be null after deserialization and GetParam or HasParam would
    /// throw a NullReferenceException.
    /// </summary>
    [OnDeserialized]
    private void OnParamLinkDeserialized(StreamingContext iContext)
    {
      mpParam = new ThreadLocal<VParam>();
    }
    /// <summary>
    /// Null until the first HasParam call on a short-name link, then replaced whenever a lookup
    /// fails because the cache has gone stale.
    /// </summary>
    protected IModelCache<VParam, VQualified, VDiagLayer> mpParamCache;

    #endregion
  }
}
