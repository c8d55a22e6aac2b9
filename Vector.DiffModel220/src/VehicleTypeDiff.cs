using ODX=Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
  using Visitor = ODX.VOdxElementVisitor;

  /// <summary>
  /// Diff for a VehicleType.
  /// </summary>
  public class VehicleTypeDiff : InfoComponentDiff
  {
    #region Properties

    #endregion
    /// <summary>
    /// Gets/sets the left part of this diff as a VehicleType.
    /// </summary>
    public new ODX.VVehicleType Left
    {
      // Returns null when the base field holds an ODX element of another type.
      get { return mLeft as ODX.VVehicleType; }
      set { mLeft = value; }
    }

    /// <summary>
    /// Gets/sets the right part of this diff as a VehicleType.
    /// </summary>
    public new ODX.VVehicleType Right
    {
      get { return mRight as ODX.VVehicleType; }
      set { mRight = value; }
    }

    /// <summary>
    /// Constructor of VehicleTypeDiff.
    /// </summary>
    public VehicleTypeDiff(ODX.VVehicleType left, ODX.VVehicleType right, DiffResult result) : base(left, right, result)
    {
    }

    /// <summary>
    /// Constructor of VehicleTypeDiff.
    /// </summary>
    public VehicleTypeDiff(ODX.VVehicleType left, ODX.VVehicleType right) : this(left, right, DiffResult.Unknown)
    {
    }

    /// <summary>
    /// Both sides null with result Unknown; only reachable from inside the class or by reflection.
    /// </summary>
    private VehicleTypeDiff() : this(null, null, DiffResult.Unknown)
    {
    }

    /// <summary><see cref='IDiffElement.Accept' /></summary
    public override void Accept(OdxDiffModelVisitor visitor)
    {
      visitor.VisitVehicleType(this);
    }

    /// <summary>Visit this element by using the given visitor.</summary>
    /// <param name="visitor">visitor</param>
    public override void Accept(Visitor visitor)
    {
      // Only Added visits Right; any other result passes Left, even when null.
      if (Result == DiffResult.Added) { visitor.VisitVehicleType(Right); }
      else { visitor.VisitVehicleType(Left); }
    }

  }

}
