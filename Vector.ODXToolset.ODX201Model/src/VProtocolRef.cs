/*
 * Typed protocol reference built on VParentRef. It resolves through the inherited Resolve and
 * GetReferencable and keeps the protocol it finds in a per-thread slot. HasProtocol resolves once,
 * hands the result to a model cache from the root's factory, and copies it to the calling thread,
 * where GetProtocol reads it.
 */
using System;
using System.Runtime.Serialization;

namespace Vector.ODXToolset.ODX201Model
{
  [Serializable()]
  public class VProtocolRef : VParentRef
  {
    /// <summary>
    /// Per-thread copy of the resolved protocol; it is not serialized, so OnDeserializedProtocolRef
    /// rebuilds it.
    /// </summary>
    [NonSerialized()]
    protected System.Threading.ThreadLocal<VProtocol> mpProtocol;

    [OnDeserialized]
    private void OnDeserializedProtocolRef(StreamingContext context)
    {
      mpProtocol = new System.Threading.ThreadLocal<VProtocol>();
    }

    /// <summary>
    /// Single-result cache that is not keyed by context; it stays null until HasProtocol first
    /// runs.
    /// </summary>
    protected IModelCache<VProtocol> mpProtocolCache;

    public VProtocolRef(VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum) : 
            base(iOdxElement)
    {
      mpProtocol = new System.Threading.ThreadLocal<VProtocol>();
      SetOdxTag(iOdxTagEnum);
            SetRootElement(iOdxElement.GetRootElement()
      );
    }

    public VProtocolRef(VProtocolRef iRhs, VOdxElement iParent) : 
            base(iRhs, iParent)
    {
      // The copy gets its own per-thread slot instead of sharing the source's.
      mpProtocol = new System.Threading.ThreadLocal<VProtocol>();
    }

    public override VOdxlink Clone(VOdxElement iParent)
    {
      return new VProtocolRef(this, iParent);
    }

    public override VParentRef CloneParentRef(VOdxElement iParent)
    {
      // Clone is declared to return VOdxlink, so the result is cast back to the concrete type.
      return Clone(iParent
      ) as VProtocolRef;
    }

    public VProtocol GetProtocol()
    {
      return mpProtocol.Value;
    }

    public bool SetProtocol(VProtocol iProtocol, VOdxlink.VLinkType linkType)
    {
      bool ret = InnerSetProtocol(iProtocol, linkType
      );
      OnChanged();
      return ret;
    }
    private bool InnerSetProtocol(VProtocol iProtocol, VOdxlink.VLinkType linkType)
    {
      bool success = SetReferencable(iProtocol, linkType
      );
      // The thread slot changes only when the base accepted the target, so a rejected protocol
      // leaves the previous value in place.
      if (success)
      {
        mpProtocol.Value = iProtocol;
      }
      return success;
    }

    /// <summary>
    /// Lock-free cache hit first, then a recheck under the lock before resolving and building the
    /// cache. A failed Resolve, or a target that is not a VProtocol, caches null and returns false.
    /// </summary>
    public bool HasProtocol()
    {
      VProtocol cachedResult = null;
      if (mpProtocolCache != null
                && mpProtocolCache.TryGetResult(out cachedResult))
      {
        mpProtocol.Value = cachedResult;
        return !(cachedResult == null);
      }
      lock (this)
      {
        if (mpProtocolCache != null
                    && mpProtocolCache.TryGetResult(out cachedResult))
        {
          mpProtocol.Value = cachedResult;
          return !(cachedResult == null);
        }
        cachedResult = null;
        if (Resolve())
        {
          cachedResult = GetReferencable(
          ) as VProtocol;
        }
        mpProtocolCache = GetRootElement()
                      .GetModelCacheFactory()
                      .CreateRefModelCache<VProtocol>(this, cachedResult
        );
        mpProtocol.Value = cachedResult;
        return !(cachedResult == null);
      }
    }
    public override void Accept(VParentRefVisitor visitor)
    {
      visitor.VisitProtocolRef(this
      );
    }
    public override void Accept(VOdxElementVisitor visitor)
    {
      visitor.VisitProtocolRef(this
      );
    }

    public override bool HandleTag(VOdxTagEnum iTagEnum, VOdxElement iElement)
    {
      // Only the tags the base class handles are accepted.
      if (base.HandleTag(iTagEnum, iElement))
      {
        return true;
      }
      return false;
    }

  }
}
