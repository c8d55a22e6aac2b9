/*
 * Link from a diagnostic element to a related diagnostic service, together with a relation-type
 * string. HasDiagComm resolves the link once through the inherited Resolve and GetReferencable and
 * caches the result through the root's cache factory. It then copies the result to the calling
 * thread, where GetDiagComm reads it.
 */
using System;
using System.Runtime.Serialization;

namespace Vector.ODXToolset.ODX201Model
{
  [Serializable()]
  public class VRelatedDiagCommRef : VOdxlink
  {
    [NonSerialized()]
    protected System.Threading.ThreadLocal<VDiagComm> mpDiagComm;

    [OnDeserialized]
    private void OnDeserializedRelatedDiagCommRef(StreamingContext context)
    {
      mpDiagComm = new System.Threading.ThreadLocal<VDiagComm>();
    }

    /// <summary>
    /// Holds the resolved diag comm once HasDiagComm has run; it is null before that.
    /// </summary>
    protected IModelCache<VDiagComm> mpDiagCommCache;

    /// <summary>
    /// Empty until the relation-type text is read or set.
    /// </summary>
    protected String mRelationType = ""
    ;
    public VRelatedDiagCommRef(VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum) : 
            base(iOdxElement)
    {
      mpDiagComm = new System.Threading.ThreadLocal<VDiagComm>();
      SetOdxTag(iOdxTagEnum);
            SetRootElement(iOdxElement.GetRootElement()
      );
    }

    public VRelatedDiagCommRef(VRelatedDiagCommRef iRhs, VOdxElement iParent) : 
            base(iRhs, iParent)
    {
      // The relation type is copied, but the cache is not, so the clone resolves its target anew.
      mRelationType = iRhs.GetRelationType(
      );
      // Gets its own per-thread slot, so the copy and the source keep their resolved targets apart.
      mpDiagComm = new System.Threading.ThreadLocal<VDiagComm>();
    }

    public override VOdxlink Clone(VOdxElement iParent)
    {
      return new VRelatedDiagCommRef(this, iParent);
    }

    public VDiagComm GetDiagComm()
    {
      return mpDiagComm.Value;
    }

    public bool SetDiagComm(VDiagComm iDiagComm, VOdxlink.VLinkType linkType)
    {
      bool ret = InnerSetDiagComm(iDiagComm, linkType
      );
      OnChanged();
      return ret;
    }
    private bool InnerSetDiagComm(VDiagComm iDiagComm, VOdxlink.VLinkType linkType)
    {
      // If the base rejects the target, the thread slot keeps its previous value.
      bool success = SetReferencable(iDiagComm, linkType
      );
      if (success)
      {
        mpDiagComm.Value = iDiagComm;
      }
      return success;
    }

    /// <summary>
    /// Lock-free cache hit first, then a recheck under the lock, so the cache is built by one
    /// thread at a time. Returns false when resolution fails or the target is not a VDiagComm.
    /// </summary>
    public bool HasDiagComm()
    {
      VDiagComm cachedResult = null;
      if (mpDiagCommCache != null
                && mpDiagCommCache.TryGetResult(out cachedResult))
      {
        mpDiagComm.Value = cachedResult;
        return !(cachedResult == null);
      }
      lock (this)
      {
        if (mpDiagCommCache != null
                    && mpDiagCommCache.TryGetResult(out cachedResult))
        {
          mpDiagComm.Value = cachedResult;
          return !(cachedResult == null);
        }
        cachedResult = null;
        if (Resolve())
        {
          cachedResult = GetReferencable(
          ) as VDiagComm;
        }
        mpDiagCommCache = GetRootElement()
                      .GetModelCacheFactory()
                      .CreateRefModelCache<VDiagComm>(this, cachedResult
        );
        mpDiagComm.Value = cachedResult;
        return !(cachedResult == null);
      }
    }

    public String GetRelationType()
    {
      return mRelationType;
    }

    public void SetRelationType(String iRelationType)
    {
      // Raises OnChanged, including when called from HandleString while reading.
      mRelationType = iRelationType;
      OnChanged();
    }
    public override void Accept(VOdxElementVisitor visitor)
    {
      visitor.VisitRelatedDiagCommRef(this
      );
    }

    public override bool HandleTag(VOdxTagEnum iTagEnum, VOdxElement iElement)
    {
      return false;
    }

    public override bool HandleString(VOdxTagEnum iTagEnum, String iValue)
    {
      // Only the relation-type text is taken; any other string tag returns false.
      switch (iTagEnum)
      {
      case VOdxTagEnum.OT_RelationType:

        SetRelationType(iValue
        );
        break;
      default:
        return false;
      }
      return true;
    }
  }
}
