using System;
using ODX=Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
  using Visitor = ODX.VOdxElementVisitor;

  /// <summary>
  /// Diff for a Vt.
  /// </summary>
  public class VtDiff : OdxElementDiff
  {
    #region Properties


    /// <summary>
    /// Property 'Base Member (Vector.DiffModel.PrimitiveTypeDiff) (O)'.
    /// </summary>
    public PrimitiveTypeDiff<String> BaseMember
    { 
      get
      {
        IDiffElement value = null;
        // Null mProperties or a missing key gives null.
        if (mProperties != null) { mProperties.TryGetValue("BaseMember", out value); };
        // The 'as' cast also gives null when the entry holds a diff of another type.
        return value as PrimitiveTypeDiff<String>;
      }
      set { mProperties["BaseMember"] = value; }
    }

    /// <summary>
    /// Property 'Ti (Vector.DiffModel.PrimitiveTypeDiff) (M)'.
    /// </summary>
    public PrimitiveTypeDiff<String> Ti
    { 
      get
      {
        IDiffElement value = null;
        if (mProperties != null) { mProperties.TryGetValue("Ti", out value); };
        return value as PrimitiveTypeDiff<String>;
      }
      // The key string must match the one the getter reads.
      set { mProperties["Ti"] = value; }
    }

    #endregion
    /// <summary>
    /// Gets/sets the left part of this diff as a Vt.
    /// </summary>
    public new ODX.VVt Left
    {
      // A base field holding another ODX type reads back as null.
      get { return mLeft as ODX.VVt; }
      set { mLeft = value; }
    }

    /// <summary>
    /// Gets/sets the right part of this diff as a Vt.
    /// </summary>
    public new ODX.VVt Right
    {
      get { return mRight as ODX.VVt; }
      set { mRight = value; }
    }

    /// <summary>
    /// Constructor of VtDiff.
    /// </summary>
    public VtDiff(ODX.VVt left, ODX.VVt right, DiffResult result) : base(left, right, result)
    {
    }

    /// <summary>
    /// Constructor of VtDiff.
    /// </summary>
    public VtDiff(ODX.VVt left, ODX.VVt right) : this(left, right, DiffResult.Unknown)
    {
    }

    /// <summary>
    /// Both sides null with result Unknown; only reachable from inside the class or by reflection.
    /// </summary>
    private VtDiff() : this(null, null, DiffResult.Unknown)
    {
    }

    /// <summary><see cref='IDiffElement.Accept' /></summary
    public override void Accept(OdxDiffModelVisitor visitor)
    {
      visitor.VisitVt(this);
    }

    /// <summary>Visit this element by using the given visitor.</summary>
    /// <param name="visitor">visitor</param>
    public override void Accept(Visitor visitor)
    {
      // Only Added visits Right; all other results visit Left, even when it is null.
      if (Result == DiffResult.Added) { visitor.VisitVt(Right); }
      else { visitor.VisitVt(Left); }
    }

  }

}
