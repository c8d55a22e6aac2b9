using ODX=Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
  using Visitor = ODX.VOdxElementVisitor;

  /// <summary>
  /// Diff for a VehicleModel.
  /// </summary>
  public class VehicleModelDiff : InfoComponentDiff
  {
    #region Properties

    #endregion
    /// <summary>
    /// Gets/sets the left part of this diff as a VehicleModel.
    /// </summary>
    public new ODX.VVehicleModel Left
    {
      // Returns null when the base field holds an ODX element of another type.
      get { return mLeft as ODX.VVehicleModel; }
      set { mLeft = value; }
    }

    /// <summary>
    /// Gets/sets the right part of this diff as a VehicleModel.
    /// </summary>
    public new ODX.VVehicleModel Right
    {
      get { return mRight as ODX.VVehicleModel; }
      set { mRight = value; }
    }

    /// <summary>
    /// Constructor of VehicleModelDiff.
    /// </summary>
    public VehicleModelDiff(ODX.VVehicleModel left, ODX.VVehicleModel right, DiffResult result) : base(left, right, result)
    {
    }

    /// <summary>
    /// Constructor of VehicleModelDiff.
    /// </summary>
    public VehicleModelDiff(ODX.VVehicleModel left, ODX.VVehicleModel right) : this(left, right, DiffResult.Unknown)
    {
    }

    /// <summary>
    /// Both sides null with result Unknown; only reachable from inside the class or by reflection.
    /// </summary>
    private VehicleModelDiff() : this(null, null, DiffResult.Unknown)
    {
    }

    /// <summary><see cref='IDiffElement.Accept' /></summary
    public override void Accept(OdxDiffModelVisitor visitor)
    {
      visitor.VisitVehicleModel(this);
    }

    /// <summary>Visit this element by using the given visitor.</summary>
    /// <param name="visitor">visitor</param>
    public override void Accept(Visitor visitor)
    {
      // Only Added visits Right; any other result passes Left, even when null.
      if (Result == DiffResult.Added) { visitor.VisitVehicleModel(Right); }
      else { visitor.VisitVehicleModel(Left); }
    }

  }

}
