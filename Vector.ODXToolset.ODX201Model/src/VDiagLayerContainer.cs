using System;

namespace Vector.ODXToolset.ODX201Model
{
  /// <summary>
  /// This class implements the \ODX\DIAG-LAYER-CONTAINER structure
  /// holding the \ODX\DIAG-LAYERS.
  /// </summary>
    [Serializable]
  public
#if PORTABLE_BUILD
  partial
#endif
  class VDiagLayerContainer : VOdxCategory
  {
    /// <summary>
    /// A collection of \ODX\DIAG-LAYERS structures.
    /// </summary>
    protected VDiagLayerCollection mDiagLayerCollection;

    /// <summary>
    /// Constructor to represent a new \ODX\DIAG-LAYERS structure.
    /// </summary>
    /// <param name="iOdxElement">Back link to the physical parent.</param>
    /// <param name="iOdxTagEnum">Indicates the name to use to derivate elements
    /// from this class.</param>
    public VDiagLayerContainer(VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum)
    :base (iOdxElement)
    {
      SetOdxTag(iOdxTagEnum);
      SetRootElement(iOdxElement.GetRootElement());
      mDiagLayerCollection = new VDiagLayerCollection(this);
    }

    /// <summary>
    /// Cloning constructor of derived classes.
    /// </summary>
    /// <param name="iRhs">Object to take elements from.</param>
    /// <param name="iParent">Back link to the physical parent.</param>
    public VDiagLayerContainer(VDiagLayerContainer iRhs, VOdxElement iParent)
    : base(iRhs, iParent)
    {
      mDiagLayerCollection = new VDiagLayerCollection(iRhs.DiagLayerCollection(), this);
    }


    /// <summary>
    /// Non virtual copy constructor
    /// </summary>
    /// <param name="iParent">Physical parent of the new object.</param>
    /// <returns>The new DIAG-LAYER-CONTAINER object.</returns>
    public VDiagLayerContainer Clone(VOdxElement iParent)
    {
      return new VDiagLayerContainer(this, iParent);
    }


    /// <summary>
    /// Virtual copy constructor
    /// </summary>
    /// <param name="iParent">Physical parent of the new object.</param>
    /// <returns>The new DIAG-LAYER-CONTAINER object.</returns>
    public override VOdxCategory CloneOdxCategory(VOdxElement iParent)
    {
      return this.Clone(iParent);
    }

    /// <summary>
    /// Get the \ODX\DIAG-LAYERS substructure.
    /// </summary>
    /// <returns>Reference to the target structure.</returns>
    public VDiagLayerCollection DiagLayerCollection()
    {
      return mDiagLayerCollection;
    }

    /// <summary>
    /// @see VOdxCategory::accept(VOdxCategoryVisitor)
    /// </summary>
    public override void Accept(VOdxCategoryVisitor visitor)
    {
      visitor.VisitDiagLayerContainer(this);
    }

    /// <summary>
    /// @see VOdxCategory::accept(VOdxElementVisitor)
    /// </summary>
    public override void Accept(VOdxElementVisitor visitor)
    {
      visitor.VisitDiagLayerContainer(this);
    }

    /// <summary>
    /// @see VOdxCategory::HandleXmlTag()
    /// </summary>
    public override bool HandleTag(VOdxTagEnum iTagEnum, VOdxElement iElement)
    {
      if (base.HandleTag(iTagEnum, iElement))
        return true;
      return false;
    }

    /// <summary> @see VOdxElement::getInternalXPath()
    /// </summary>
    public override string GetInternalXPath(VOdxElement callerElement,
                                           ref String index,
                                           VXPathType type)
    {
      String xPath = "";
      xPath += GetPhysicalParent().GetInternalXPath(this, ref index, type);
      xPath = xPath + "/" + this.GetXmlTag();
      xPath += "[SHORT-NAME='";
      xPath += GetShortName();
      xPath += "']";
      index = "";
      return xPath;
    }
  }
}
