namespace Vector.DiffModel220
{
  using System;

  using Vector.ODXToolset.ODX220Model;

  ///<summary>
  /// The class holds the data for the IDiffElement of a VMultipleEcuJobSpecCollection element.
  /// </summary>
  public class MultipleEcuJobSpecCollectionDiff
      : OdxElementDiff, IDiffElement
  {
    /// <summary>
    /// Get/Set the diff list for the element [MULTIPLE-ECU-JOB-SPEC]
    /// </summary>
    public DiffList<OdxElementDiff> MultipleEcuJobSpec
    {
      // Returns null when the property bag is missing, the key is absent, or the stored value is
      // not a DiffList<OdxElementDiff>.
      get
      {
        IDiffElement obj = null;
        if (mProperties != null)
          mProperties.TryGetValue("MultipleEcuJobSpecCollection", out obj);
        return obj as DiffList<OdxElementDiff>;
      }
      // Writes under the same key the getter and the constructor use, so renaming the key in one
      // place breaks the other two.
      set { mProperties["MultipleEcuJobSpecCollection"] = value; }
    }

    /// <summary>
    /// Get/Set the left side ODX reference for this diff
    /// </summary>
    public VMultipleEcuJobSpecCollection Left
    {
      // The base field is untyped, so this yields null if it holds anything other than a
      // VMultipleEcuJobSpecCollection.
      get { return this.mLeft as VMultipleEcuJobSpecCollection; }
      set { this.mLeft = value; }
    }

    /// <summary>
    /// Get/Set the right side ODX reference for this diff
    /// </summary>
    public VMultipleEcuJobSpecCollection Right
    {
      get { return this.mRight as VMultipleEcuJobSpecCollection; }
      set { this.mRight = value; }
    }

    /// <summary>
    /// Constructor create diff class from ODX parameters and given result
    /// </summary>
    /// <param name="left">Left hand ODX element</param>
    /// <param name="right">Right hand ODX element</param>
    /// <param name="result">The initial diff result</param>
    public MultipleEcuJobSpecCollectionDiff(
        VMultipleEcuJobSpecCollection left, VMultipleEcuJobSpecCollection right, DiffResult result)
      : base(left, right, result)
    {
      // The list capacity is the larger side's count: a left side of 6 and a right side of 1 give
      // 6, and both sides null give 0.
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
      mProperties["MultipleEcuJobSpecCollection"] = new DiffList<OdxElementDiff>(leftListMaxCount);
    }

    ///<summary>
    /// Accept the visitor (OdxDiffModelVisitors).
    ///</summary>
    ///<param name="visitor">The diff model visitor</param>
    public override void Accept(OdxDiffModelVisitor visitor)
    {
      visitor.VisitMultipleEcuJobSpecCollection(this);
    }

    ///<summary>
    /// Accept the visitor ([Vector.ODXToolset.ODX220Model.VOdxElementVisitor]).
    ///</summary>
    ///<param name="visitor">The ODX element visitor</param>
    public override void Accept(VOdxElementVisitor visitor)
    {
      // An Added result means only the right side exists, so the right side is visited. Every
      // other result, including Unknown, visits the left side.
      if (Result == DiffResult.Added)
        visitor.VisitMultipleEcuJobSpecCollection(Right);
      else
        visitor.VisitMultipleEcuJobSpecCollection(Left);
    }

    /// <summary>
    /// Constructor of the MultipleEcuJobSpecCollectionDiff
    /// </summary>
    /// <param name="left">Left hand ODX element</param>
    /// <param name="right">Right hand ODX element</param>
    public MultipleEcuJobSpecCollectionDiff(VMultipleEcuJobSpecCollection left, VMultipleEcuJobSpecCollection right)
      : this(left, right, DiffResult.Unknown)
    { }

    /// <summary>
    /// Default Constructor 
    /// </summary>
    private MultipleEcuJobSpecCollectionDiff()
      : this(null, null, DiffResult.Unknown)
    { }
  }
}
