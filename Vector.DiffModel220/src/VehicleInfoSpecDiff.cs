using ODX=Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
  using Visitor = ODX.VOdxElementVisitor;

  /// <summary>
  /// Diff for a VehicleInfoSpec.
  /// </summary>
  public class VehicleInfoSpecDiff : OdxCategoryDiff
  {
    #region Properties


    /// <summary>
    /// Property 'Info Component Collection (Vector.DiffModel.InfoComponentCollectionDiff) (J)'.
    /// </summary>
    public InfoComponentCollectionDiff InfoComponentCollection
    { 
      get
      {
        IDiffElement value = null;
        // Null mProperties or a missing key gives null.
        if (mProperties != null) { mProperties.TryGetValue("InfoComponentCollection", out value); };
        // The 'as' cast also yields null for an entry of another diff type.
        return value as InfoComponentCollectionDiff;
      }
      // The key string must match the getter's exactly.
      set { mProperties["InfoComponentCollection"] = value; }
    }

    /// <summary>
    /// Property 'Vehicle Information Collection (Vector.DiffModel.VehicleInformationCollectionDiff) (J)'.
    /// </summary>
    public VehicleInformationCollectionDiff VehicleInformationCollection
    { 
      get
      {
        IDiffElement value = null;
        if (mProperties != null) { mProperties.TryGetValue("VehicleInformationCollection", out value); };
        return value as VehicleInformationCollectionDiff;
      }
      set { mProperties["VehicleInformationCollection"] = value; }
    }

    #endregion
    /// <summary>
    /// Gets/sets the left part of this diff as a VehicleInfoSpec.
    /// </summary>
    public new ODX.VVehicleInfoSpec Left
    {
      // The hidden property reads the same base field as the base Left.
      get { return mLeft as ODX.VVehicleInfoSpec; }
      set { mLeft = value; }
    }

    /// <summary>
    /// Gets/sets the right part of this diff as a VehicleInfoSpec.
    /// </summary>
    public new ODX.VVehicleInfoSpec Right
    {
      get { return mRight as ODX.VVehicleInfoSpec; }
      set { mRight = value; }
    }

    /// <summary>
    /// Constructor of VehicleInfoSpecDiff.
    /// </summary>
    public VehicleInfoSpecDiff(ODX.VVehicleInfoSpec left, ODX.VVehicleInfoSpec right, DiffResult result) : base(left, right, result)
    {
    }

    /// <summary>
    /// Constructor of VehicleInfoSpecDiff.
    /// </summary>
    public VehicleInfoSpecDiff(ODX.VVehicleInfoSpec left, ODX.VVehicleInfoSpec right) : this(left, right, DiffResult.Unknown)
    {
    }

    /// <summary>
    /// Both sides null with result Unknown; only reachable from inside the class or by reflection.
    /// </summary>
    private VehicleInfoSpecDiff() : this(null, null, DiffResult.Unknown)
    {
    }

    /// <summary><see cref='IDiffElement.Accept' /></summary
    public override void Accept(OdxDiffModelVisitor visitor)
    {
      visitor.VisitVehicleInfoSpec(this);
    }

    /// <summary>Visit this element by using the given visitor.</summary>
    /// <param name="visitor">visitor</param>
    public override void Accept(Visitor visitor)
    {
      // Added visits Right; every other result, Unknown included, visits Left even if it is null.
      if (Result == DiffResult.Added) { visitor.VisitVehicleInfoSpec(Right); }
      else { visitor.VisitVehicleInfoSpec(Left); }
    }

  }

}
