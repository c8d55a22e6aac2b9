using System;
using ODX=Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
  using Visitor = ODX.VOdxElementVisitor;

  /// <summary>
  /// Diff for a VehicleInformation.
  /// </summary>
  public class VehicleInformationDiff : QualifiedDiff
  {
    #region Properties


    /// <summary>
    /// Property 'Info Component Link Collection (Vector.DiffModel.InfoComponentLinkCollectionDiff) (J)'.
    /// </summary>
    public InfoComponentLinkCollectionDiff InfoComponentLinkCollection
    { 
      get
      {
        IDiffElement value = null;
        // Null mProperties or a missing key gives null rather than an exception.
        if (mProperties != null) { mProperties.TryGetValue("InfoComponentLinkCollection", out value); };
        // Null also results when the entry under this key holds some other diff type.
        return value as InfoComponentLinkCollectionDiff;
      }
      // Replaces any existing entry; the key string must stay identical to the one the getter
      // reads.
      set { mProperties["InfoComponentLinkCollection"] = value; }
    }

    /// <summary>
    /// Property 'Vehicle Connector Collection (Vector.DiffModel.VehicleConnectorCollectionDiff) (J)'.
    /// </summary>
    public VehicleConnectorCollectionDiff VehicleConnectorCollection
    { 
      get
      {
        IDiffElement value = null;
        if (mProperties != null) { mProperties.TryGetValue("VehicleConnectorCollection", out value); };
        // Each collection diff has its own key, so two properties never share an entry.
        return value as VehicleConnectorCollectionDiff;
      }
      set { mProperties["VehicleConnectorCollection"] = value; }
    }

    /// <summary>
    /// Property 'Logical Link Collection (Vector.DiffModel.LogicalLinkCollectionDiff) (J)'.
    /// </summary>
    public LogicalLinkCollectionDiff LogicalLinkCollection
    { 
      get
      {
        IDiffElement value = null;
        if (mProperties != null) { mProperties.TryGetValue("LogicalLinkCollection", out value); };
        return value as LogicalLinkCollectionDiff;
      }
      set { mProperties["LogicalLinkCollection"] = value; }
    }

    /// <summary>
    /// Property 'Ecu Group Collection (Vector.DiffModel.EcuGroupCollectionDiff) (J)'.
    /// </summary>
    public EcuGroupCollectionDiff EcuGroupCollection
    { 
      get
      {
        IDiffElement value = null;
        if (mProperties != null) { mProperties.TryGetValue("EcuGroupCollection", out value); };
        return value as EcuGroupCollectionDiff;
      }
      set { mProperties["EcuGroupCollection"] = value; }
    }

    /// <summary>
    /// Property 'Physical Vehicle Link Collection (Vector.DiffModel.PhysicalVehicleLinkCollectionDiff) (J)'.
    /// </summary>
    public PhysicalVehicleLinkCollectionDiff PhysicalVehicleLinkCollection
    { 
      get
      {
        IDiffElement value = null;
        if (mProperties != null) { mProperties.TryGetValue("PhysicalVehicleLinkCollection", out value); };
        return value as PhysicalVehicleLinkCollectionDiff;
      }
      set { mProperties["PhysicalVehicleLinkCollection"] = value; }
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
    /// Gets/sets the left part of this diff as a VehicleInformation.
    /// </summary>
    public new ODX.VVehicleInformation Left
    {
      // Reads the base field with 'as', so an element of another ODX type reads back as null.
      get { return mLeft as ODX.VVehicleInformation; }
      set { mLeft = value; }
    }

    /// <summary>
    /// Gets/sets the right part of this diff as a VehicleInformation.
    /// </summary>
    public new ODX.VVehicleInformation Right
    {
      get { return mRight as ODX.VVehicleInformation; }
      set { mRight = value; }
    }

    /// <summary>
    /// Constructor of VehicleInformationDiff.
    /// </summary>
    public VehicleInformationDiff(ODX.VVehicleInformation left, ODX.VVehicleInformation right, DiffResult result) : base(left, right, result)
    {
    }

    /// <summary>
    /// Constructor of VehicleInformationDiff.
    /// </summary>
    public VehicleInformationDiff(ODX.VVehicleInformation left, ODX.VVehicleInformation right) : this(left, right, DiffResult.Unknown)
    {
    }

    /// <summary>
    /// Both sides stay null and the result is Unknown; only reachable from inside the class or by
    /// reflection.
    /// </summary>
    private VehicleInformationDiff() : this(null, null, DiffResult.Unknown)
    {
    }

    /// <summary><see cref='IDiffElement.Accept' /></summary
    public override void Accept(OdxDiffModelVisitor visitor)
    {
      // The diff model visitor gets this diff, with its nested collection diffs, not the compared
      // ODX elements.
      visitor.VisitVehicleInformation(this);
    }

    /// <summary>Visit this element by using the given visitor.</summary>
    /// <param name="visitor">visitor</param>
    public override void Accept(Visitor visitor)
    {
      // Only Added visits Right, because only the right element exists then; any other result
      // visits Left, which may be null.
      if (Result == DiffResult.Added) { visitor.VisitVehicleInformation(Right); }
      else { visitor.VisitVehicleInformation(Left); }
    }

  }

}
