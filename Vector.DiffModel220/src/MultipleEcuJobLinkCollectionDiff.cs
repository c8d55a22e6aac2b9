namespace Vector.DiffModel220
{
  using System;

  using Vector.ODXToolset.ODX220Model;

  ///<summary>
  /// The class holds the data for the IDiffElement of a VMultipleEcuJobLinkCollection element.
  /// </summary>
  public class MultipleEcuJobLinkCollectionDiff
      : OdxElementDiff, IDiffElement
  {
    /// <summary>
    /// Get/Set the diff list for the element [MULTIPLE-ECU-JOB-LINK]
    /// </summary>
    public DiffList<OdxElementDiff> MultipleEcuJobLink
    {
      // Returns null when the property bag is missing, the key is absent, or the stored value is
      // not a DiffList<OdxElementDiff>.
      get
      {
        IDiffElement obj = null;
        if (mProperties != null)
          mProperties.TryGetValue("MultipleEcuJobLinkCollection", out obj);
        return obj as DiffList<OdxElementDiff>;
      }
      // Writes under the same key the getter and the constructor use, so all three must stay in
      // step.
      set { mProperties["MultipleEcuJobLinkCollection"] = value; }
    }

    /// <summary>
    /// Get/Set the left side ODX reference for this diff
    /// </summary>
    public VMultipleEcuJobLinkCollection Left
    {
      // The base field is untyped, so this yields null if it holds anything other than a
      // VMultipleEcuJobLinkCollection.
      get { return this.mLeft as VMultipleEcuJobLinkCollection; }
      set { this.mLeft = value; }
    }

    /// <summary>
    /// Get/Set the right side ODX reference for this diff
    /// </summary>
    public VMultipleEcuJobLinkCollection Right
    {
      get { return this.mRight as VMultipleEcuJobLinkCollection; }
      set { this.mRight = value; }
    }

    /// <summary>
    /// Constructor create diff class from ODX parameters and given result
    /// </summary>
    /// <param name="left">Left hand ODX element</param>
    /// <param name="right">Right hand ODX element</param>
    /// <param name="result">The initial diff result</param>
    public MultipleEcuJobLinkCollectionDiff(
        VMultipleEcuJobLinkCollection left, VMultipleEcuJobLinkCollection right, DiffResult result)
      : base(left, right, result)
    {
      // The list capacity is the larger side's count: a left side of 2 and a right side of 4 give
      // 4, and both sides null give 0.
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
      // The list is stored as DiffList<OdxElementDiff>, the same type the getter reads it as
      // through the key.
      mProperties["MultipleEcuJobLinkCollection"] = new DiffList<OdxElementDiff>(leftListMaxCount);
    }

    ///<summary>
    /// Accept the visitor (OdxDiffModelVisitors).
    ///</summary>
    ///<param name="visitor">The diff model visitor</param>
    public override void Accept(OdxDiffModelVisitor visitor)
    {
      visitor.VisitMultipleEcuJobLinkCollection(this);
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
        visitor.VisitMultipleEcuJobLinkCollection(Right);
      else
        visitor.VisitMultipleEcuJobLinkCollection(Left);
    }

    /// <summary>
    /// Constructor of the MultipleEcuJobLinkCollectionDiff
    /// </summary>
    /// <param name="left">Left hand ODX element</param>
    /// <param name="right">Right hand ODX element</param>
    public MultipleEcuJobLinkCollectionDiff(VMultipleEcuJobLinkCollection left, VMultipleEcuJobLinkCollection right)
      : this(left, right, DiffResult.Unknown)
    { }

    /// <summary>
    /// Default Constructor 
    /// </summary>
    private MultipleEcuJobLinkCollectionDiff()
      : this(null, null, DiffResult.Unknown)
    { }
  }
}
