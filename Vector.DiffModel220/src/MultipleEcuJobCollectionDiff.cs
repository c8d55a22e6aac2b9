namespace Vector.DiffModel220
{
  using System;

  using Vector.ODXToolset.ODX220Model;

  ///<summary>
  /// The class holds the data for the IDiffElement of a VMultipleEcuJobCollection element.
  /// </summary>
  public class MultipleEcuJobCollectionDiff
      : OdxElementDiff, IDiffElement
  {
    /// <summary>
    /// Get/Set the diff list for the element [MULTIPLE-ECU-JOB]
    /// </summary>
    public DiffList<OdxElementDiff> MultipleEcuJob
    {
      // Returns null when the property bag is missing, the key is absent, or the stored value is
      // not a DiffList<OdxElementDiff>.
      get
      {
        IDiffElement obj = null;
        if (mProperties != null)
          mProperties.TryGetValue("MultipleEcuJobCollection", out obj);
        return obj as DiffList<OdxElementDiff>;
      }
      // Writes under the same key the getter and the constructor use, so renaming the key in one
      // place breaks the other two.
      set { mProperties["MultipleEcuJobCollection"] = value; }
    }

    /// <summary>
    /// Get/Set the left side ODX reference for this diff
    /// </summary>
    public VMultipleEcuJobCollection Left
    {
      // The base field is untyped, so this yields null if it holds anything other than a
      // VMultipleEcuJobCollection.
      get { return this.mLeft as VMultipleEcuJobCollection; }
      set { this.mLeft = value; }
    }

    /// <summary>
    /// Get/Set the right side ODX reference for this diff
    /// </summary>
    public VMultipleEcuJobCollection Right
    {
      get { return this.mRight as VMultipleEcuJobCollection; }
      set { this.mRight = value; }
    }

    /// <summary>
    /// Constructor create diff class from ODX parameters and given result
    /// </summary>
    /// <param name="left">Left hand ODX element</param>
    /// <param name="right">Right hand ODX element</param>
    /// <param name="result">The initial diff result</param>
    public MultipleEcuJobCollectionDiff(
        VMultipleEcuJobCollection left, VMultipleEcuJobCollection right, DiffResult result)
      : base(left, right, result)
    {
      // The list capacity is the larger side's count: a left side of 3 and a right side of 5 give
      // 5, and both sides null give 0.
      int leftListMaxCount = 0;
      if (left != null)
      {
        if (right != null)
          leftListMaxCount = Math.Max(left.Count(), right.Count());
        else
          leftListMaxCount = left.Count();
      }
      else if (right != null)
        leftListMaxCount = right.Count();
      // The diff list is created here, so the getter finds it on every instance, including one
      // built by the parameterless constructor.
      mProperties["MultipleEcuJobCollection"] = new DiffList<OdxElementDiff>(leftListMaxCount);
    }

    ///<summary>
    /// Accept the visitor (OdxDiffModelVisitors).
    ///</summary>
    ///<param name="visitor">The diff model visitor</param>
    public override void Accept(OdxDiffModelVisitor visitor)
    {
      visitor.VisitMultipleEcuJobCollection(this);
    }

    ///<summary>
    /// Accept the visitor ([Vector.ODXToolset.ODX220Model.VOdxElementVisitor]).
    ///</summary>
    ///<param name="visitor">The ODX element visitor</param>
    public override void Accept(VOdxElementVisitor visitor)
    {
      // An Added result means only the right side exists, so the right side is visited. Every
      // other result visits the left side.
      if (Result == DiffResult.Added)
        visitor.VisitMultipleEcuJobCollection(Right);
      else
        visitor.VisitMultipleEcuJobCollection(Left);
    }

    /// <summary>
    /// Constructor of the MultipleEcuJobCollectionDiff
    /// </summary>
    /// <param name="left">Left hand ODX element</param>
    /// <param name="right">Right hand ODX element</param>
    public MultipleEcuJobCollectionDiff(VMultipleEcuJobCollection left, VMultipleEcuJobCollection right)
      : this(left, right, DiffResult.Unknown)
    { }

    /// <summary>
    /// Default Constructor 
    /// </summary>
    private MultipleEcuJobCollectionDiff()
      : this(null, null, DiffResult.Unknown)
    { }
  }
}
