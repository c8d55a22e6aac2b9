using ODX=Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
  using Visitor = ODX.VOdxElementVisitor;

  /// <summary>
  /// Diff for a VehicleConnectorPinLink.
  /// </summary>
  public class VehicleConnectorPinLinkDiff : OdxElementDiff
  {
    #region Properties


    /// <summary>
    /// Property 'Link (Vector.DiffModel.ILinkDiff) (O)'.
    /// </summary>
    public ILinkDiff Link
    { 
      get
      {
        IDiffElement value = null;
        if (mProperties != null) { mProperties.TryGetValue("Link", out value); };
        // Typed through the ILinkDiff interface, so any diff class implementing it is returned
        // here.
        return value as ILinkDiff;
      }
      set { mProperties["Link"] = value; }
    }

    /// <summary>
    /// Property 'Vehicle Connector Pin (Vector.DiffModel.VehicleConnectorPinDiff) (O)'.
    /// </summary>
    public VehicleConnectorPinDiff VehicleConnectorPin
    { 
      get
      {
        IDiffElement value = null;
        if (mProperties != null) { mProperties.TryGetValue("VehicleConnectorPin", out value); };
        // The nested pin diff is kept under its own key, separate from the link diff above.
        return value as VehicleConnectorPinDiff;
      }
      set { mProperties["VehicleConnectorPin"] = value; }
    }

    #endregion
    /// <summary>
    /// Gets/sets the left part of this diff as a VehicleConnectorPinLink.
    /// </summary>
    public new ODX.VVehicleConnectorPinLink Left
    {
      // The setter writes the shared base field, so the base Left property sees the same object.
      get { return mLeft as ODX.VVehicleConnectorPinLink; }
      set { mLeft = value; }
    }

    /// <summary>
    /// Gets/sets the right part of this diff as a VehicleConnectorPinLink.
    /// </summary>
    public new ODX.VVehicleConnectorPinLink Right
    {
      get { return mRight as ODX.VVehicleConnectorPinLink; }
      set { mRight = value; }
    }

    /// <summary>
    /// Constructor of VehicleConnectorPinLinkDiff.
    /// </summary>
    public VehicleConnectorPinLinkDiff(ODX.VVehicleConnectorPinLink left, ODX.VVehicleConnectorPinLink right, DiffResult result) : base(left, right, result)
    {
    }

    /// <summary>
    /// Constructor of VehicleConnectorPinLinkDiff.
    /// </summary>
    public VehicleConnectorPinLinkDiff(ODX.VVehicleConnectorPinLink left, ODX.VVehicleConnectorPinLink right) : this(left, right, DiffResult.Unknown)
    {
    }

    /// <summary>
    /// Both sides null with result Unknown; only reachable from inside the class or by reflection.
    /// </summary>
    private VehicleConnectorPinLinkDiff() : this(null, null, DiffResult.Unknown)
    {
    }

    /// <summary><see cref='IDiffElement.Accept' /></summary
    public override void Accept(OdxDiffModelVisitor visitor)
    {
      // Hands over the diff itself, whereas the other overload hands over an ODX element.
      visitor.VisitVehicleConnectorPinLink(this);
    }

    /// <summary>Visit this element by using the given visitor.</summary>
    /// <param name="visitor">visitor</param>
    public override void Accept(Visitor visitor)
    {
      // With Added only Right exists; all other results pass Left, even when it is null.
      if (Result == DiffResult.Added) { visitor.VisitVehicleConnectorPinLink(Right); }
      else { visitor.VisitVehicleConnectorPinLink(Left); }
    }

  }

}
