using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Threading;
namespace Vector.ODXToolset.ODX201Model
{
  [Serializable]
  public
#if PORTABLE_BUILD
  partial
#endif
  class VDiagLayerLink : VOdxElement
  {
    [NonSerialized]
    protected ThreadLocal<VDiagLayer> mpDiagLayer;
    protected IModelCache<VDiagLayer> mpDiagLayerCache;

    protected ILink mpLink;

    [OnDeserialized]
    private void OnDeserializedDiagLayer(StreamingContext iContext)
    {
      mpDiagLayer = new ThreadLocal<VDiagLayer>();
    }

    /// <summary>
    /// Base constructor for all derived classes.
    /// </summary>
    /// <param name="iOdxElement">Back link to the physical parent.</param>
    /// <param name="iOdxTagEnum">Indicates the name to use to derivate elements
    /// from this class.</param>
    public VDiagLayerLink(VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum)
    :base(iOdxElement)
    {
      mpDiagLayer = new ThreadLocal<VDiagLayer>();
      SetOdxTag(iOdxTagEnum);
      SetRootElement(iOdxElement.GetRootElement());
    }

    /// <summary>
    /// Standard copy constructor.
    /// </summary>
    /// <param name="iRhs">Object to take elements from.</param>
    /// <param name="iParent">Back link to the physical parent.</param>
    public VDiagLayerLink(VDiagLayerLink iRhs, VOdxElement iParent)
    :base(iRhs, iParent)
    {
      mpDiagLayer = new ThreadLocal<VDiagLayer>();

      if (iRhs.HasLink())
      {
        InnerSetLink(iRhs.GetLink().CloneLink(this));
      }
    }

    public VDiagLayerLink Clone(VOdxElement iParent)
    {
      return new VDiagLayerLink(this, iParent);
    }

    /// <summary>
    /// Get the restored \ODX\DIAG-LAYER-REF reference. 
    /// BlueLink: Accessor for the DiagLayerRef submodel of DiagLayerLink
    /// </summary>
    /// <returns>Pointer to the DiagLayer referenced.</returns>
    public VDiagLayer GetDiagLayer()
    {
      return mpDiagLayer.Value;
    }

    /// <summary>
    /// Set the \ODX\DIAG-LAYER-REF structure.
    /// BlueLink: Mutator for the DiagLayerRef submodel of DiagLayerLink
    /// </summary>
    /// <param name="iDiagLayer">Referenced DiagLayer.</param>
    /// <param name="linkType">The type of link reference to set to.</param>
    /// <returns></returns>
    public bool SetDiagLayer(VDiagLayer iDiagLayer, VOdxlink.VLinkType linkType)
    {
      bool b = InnerSetDiagLayer(iDiagLayer, linkType);
      OnChanged();
      return b;
    }

    private bool InnerSetDiagLayer(VDiagLayer iDiagLayer, VOdxlink.VLinkType linkType)
    {
      mpDiagLayer.Value = iDiagLayer;
      if (HasLink() && GetLink().IsOdxlink())
      {
        var odxLink = GetLink() as VOdxlink;
        if (odxLink != null)
          return odxLink.SetReferencable(iDiagLayer, linkType);
      }
      return false;
    }

    /// <summary>
    /// Indicates if a \ODX\DIAG-LAYER-REF is present.
    /// </summary>
    /// <returns>True if \ODX\DIAG-LAYER-REF is present.</returns>
    public bool HasDiagLayer()
    {
      //fast exit if exists in cache
      VDiagLayer dlRecord = null;
      if (mpDiagLayerCache != null && mpDiagLayerCache.TryGetResult(out dlRecord))
      {
        mpDiagLayer.Value = dlRecord;
        return dlRecord != null;
      }  
  
      lock(this)
      {

        //check again if exists in cache (prevent concurrent double-populate)
        if (mpDiagLayerCache != null && mpDiagLayerCache.TryGetResult(out dlRecord))
        {
          mpDiagLayer.Value = dlRecord;
          return dlRecord != null;
        }

        if (HasLink() && GetLink().IsOdxlink())
        {
          var odxLink = GetLink() as VOdxlink;
          if (odxLink!=null)
          {
            dlRecord = null;
            if (odxLink.Resolve())
            {
              dlRecord = odxLink.GetReferencable() as VDiagLayer;
            }
          }
          mpDiagLayerCache = GetRootElement().GetModelCacheFactory().CreateRefModelCache(this, dlRecord);
        }

        mpDiagLayer.Value = dlRecord;
        return dlRecord != null;
      } //lock(this)
    }

    /// <summary>
    /// Get the \ODX\ODXLINK ODX link..
    /// </summary>
    /// <returns>Reference to the target ODX link structure.</returns>
    public ILink GetLink()
    {
      return mpLink;
    }

    /// <summary>
    /// Set the \ODX\ODXLINK ODX link.
    /// </summary>
    /// <param name="iLink">Reference to the ODXLINK.</param>
    public void SetLink(ILink iLink)
    {
      InnerSetLink(iLink);
      OnChanged();
    }

    private void InnerSetLink(ILink iLink)
    {
      if (HasLink() && GetLink().IsOdxlink() && GetLink().GetAsOdxlink().HasReferencable())
      {
        var referencable = GetLink().GetAsOdxlink().GetReferencable();
        referencable.References().Remove(GetLink().GetAsOdxlink());
      }
      mpLink = iLink;
    }

    /// <summary>
    /// Indicates if \ODX\ODXLINK structure is present.
    /// </summary>
    /// <returns>True if \ODX\ODXLINK is present.</returns>
    public bool HasLink()
    {
      return mpLink != null;
    }

    /// <summary>
    /// @see VOdxElement::accept
    /// </summary>
    public override void Accept(VOdxElementVisitor visitor)
    {
      visitor.VisitDiagLayerLink(this);
    }

    /// <summary> @see VOdxElement::HandleXmlTag
    /// </summary>
    public override bool HandleTag(VOdxTagEnum iTagEnum, VOdxElement iElementName)
    {
      return false;
    }
  }
}
