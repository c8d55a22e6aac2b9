using System;
using ODX=Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
  using Visitor = ODX.VOdxElementVisitor;

  /// <summary>
  /// Diff for a VehicleConnectorPin.
  /// </summary>
  public class VehicleConnectorPinDiff : QualifiedDiff
  {
    #region Properties


    /// <summary>
    /// Property 'Pin Number (Vector.DiffModel.PrimitiveTypeDiff) (J)'.
    /// </summary>
    public PrimitiveTypeDiff<UInt32> PinNumber
    { 
      get
      {
        IDiffElement value = null;
        // Null mProperties, a missing key and an entry of another type all give null.
        if (mProperties != null) { mProperties.TryGetValue("PinNumber", out value); };
        // PrimitiveTypeDiff<UInt32> and, say, PrimitiveTypeDiff<Int32> are unrelated types, so a
        // pin number stored with another type argument reads back as null.
        return value as PrimitiveTypeDiff<UInt32>;
      }
      // Replaces any entry already under this key; the string must stay equal to the getter's.
      set { mProperties["PinNumber"] = value; }
    }

    /// <summary>
    /// Property 'Id (Vector.DiffModel.PrimitiveTypeDiff) (J)'.
    /// </summary>
    public PrimitiveTypeDiff<String> Id
    { 
      get
      {
        IDiffElement value = null;
        if (mProperties != null) { mProperties.TryGetValue("Id", out value); };
        return value as PrimitiveTypeDiff<String>;
      }
      set { mProperties["Id"] = value; }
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

    /// <summary>
    /// Property 'Type (Vector.DiffModel.PrimitiveTypeDiff) (J)'.
    /// </summary>
    public PrimitiveTypeDiff<ODX.VVehicleConnectorPin.VPinType> Type
    { 
      get
      {
        IDiffElement value = null;
        if (mProperties != null) { mProperties.TryGetValue("Type", out value); };
        // The type argument is the pin type enum nested in VVehicleConnectorPin, so the stored
        // diff must use exactly that enum.
        return value as PrimitiveTypeDiff<ODX.VVehicleConnectorPin.VPinType>;
      }
      set { mProperties["Type"] = value; }
    }

    #endregion
    /// <summary>
    /// Gets/sets the left part of this diff as a VehicleConnectorPin.
    /// </summary>
    public new ODX.VVehicleConnectorPin Left
    {
      get { return mLeft as ODX.VVehicleConnectorPin; }
      set { mLeft = value; }
    }

    /// <summary>
    /// Gets/sets the right part of this diff as a VehicleConnectorPin.
    /// </summary>
    public new ODX.VVehicleConnectorPin Right
    {
      get { return mRight as ODX.VVehicleConnectorPin; }
      set { mRight = value; }
    }

    /// <summary>
    /// Constructor of VehicleConnectorPinDiff.
    /// </summary>
    public VehicleConnectorPinDiff(ODX.VVehicleConnectorPin left, ODX.VVehicleConnectorPin right, DiffResult result) : base(left, right, result)
    {
    }

    /// <summary>
    /// Constructor of VehicleConnectorPinDiff.
    /// </summary>
    public VehicleConnectorPinDiff(ODX.VVehicleConnectorPin left, ODX.VVehicleConnectorPin right) : this(left, right, DiffResult.Unknown)
    {
    }

    /// <summary>
    /// Leaves both sides null and the result Unknown; only reachable from inside the class or by
    /// reflection.
    /// </summary>
    private VehicleConnectorPinDiff() : this(null, null, DiffResult.Unknown)
    {
    }

    /// <summary><see cref='IDiffElement.Accept' /></summary
    public override void Accept(OdxDiffModelVisitor visitor)
    {
      visitor.VisitVehicleConnectorPin(this);
    }

    /// <summary>Visit this element by using the given visitor.</summary>
    /// <param name="visitor">visitor</param>
    public override void Accept(Visitor visitor)
    {
      // Only Added visits Right; Removed, Unknown and every other result visit Left.
      if (Result == DiffResult.Added) { visitor.VisitVehicleConnectorPin(Right); }
      else { visitor.VisitVehicleConnectorPin(Left); }
    }

  }

}
