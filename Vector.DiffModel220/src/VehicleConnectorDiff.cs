using System;
using ODX=Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
  using Visitor = ODX.VOdxElementVisitor;

  /// <summary>
  /// Diff for a VehicleConnector.
  /// </summary>
  public class VehicleConnectorDiff : QualifiedDiff
  {
    #region Properties


    /// <summary>
    /// Property 'Vehicle Connector Pin Collection (Vector.DiffModel.VehicleConnectorPinCollectionDiff) (J)'.
    /// </summary>
    public VehicleConnectorPinCollectionDiff VehicleConnectorPinCollection
    { 
      get
      {
        IDiffElement value = null;
        // Returns null when mProperties is null, just as when the key is missing.
        if (mProperties != null) { mProperties.TryGetValue("VehicleConnectorPinCollection", out value); };
        return value as VehicleConnectorPinCollectionDiff;
      }
      // The key must match the getter's string exactly, or the stored diff is never read back.
      set { mProperties["VehicleConnectorPinCollection"] = value; }
    }

    /// <summary>
    /// Property 'Oid (Vector.DiffModel.PrimitiveTypeDiff) (J)'.
    /// </summary>
    public PrimitiveTypeDiff<String> Oid
    { 
      get
      {
        IDiffElement value = null;
        if (mProperties != null) { mProperties.TryGetValue("Oid", out value); };
        return value as PrimitiveTypeDiff<String>;
      }
      set { mProperties["Oid"] = value; }
    }

    #endregion
    /// <summary>
    /// Gets/sets the left part of this diff as a VehicleConnector.
    /// </summary>
    public new ODX.VVehicleConnector Left
    {
      // A base field holding another ODX type reads back here as null.
      get { return mLeft as ODX.VVehicleConnector; }
      set { mLeft = value; }
    }

    /// <summary>
    /// Gets/sets the right part of this diff as a VehicleConnector.
    /// </summary>
    public new ODX.VVehicleConnector Right
    {
      get { return mRight as ODX.VVehicleConnector; }
      set { mRight = value; }
    }

    /// <summary>
    /// Constructor of VehicleConnectorDiff.
    /// </summary>
    public VehicleConnectorDiff(ODX.VVehicleConnector left, ODX.VVehicleConnector right, DiffResult result) : base(left, right, result)
    {
    }

    /// <summary>
    /// Constructor of VehicleConnectorDiff.
    /// </summary>
    public VehicleConnectorDiff(ODX.VVehicleConnector left, ODX.VVehicleConnector right) : this(left, right, DiffResult.Unknown)
    {
    }

    private VehicleConnectorDiff() : this(null, null, DiffResult.Unknown)
    {
    }

    /// <summary><see cref='IDiffElement.Accept' /></summary
    public override void Accept(OdxDiffModelVisitor visitor)
    {
      visitor.VisitVehicleConnector(this);
    }

    /// <summary>Visit this element by using the given visitor.</summary>
    /// <param name="visitor">visitor</param>
    public override void Accept(Visitor visitor)
    {
      // Added means only the right element exists; every other result, Unknown included, visits
      // Left, even when Left is null.
      if (Result == DiffResult.Added) { visitor.VisitVehicleConnector(Right); }
      else { visitor.VisitVehicleConnector(Left); }
    }

  }

}
