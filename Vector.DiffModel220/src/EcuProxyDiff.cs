/*
 * Represents the difference between two VEcuProxy elements. The MatchingComponentCollection, Id
 * and Oid sub-results come from InfoComponentDiff, and this class adds typed Left and Right views
 * plus visitor dispatch.
 */
using X = Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
  #region interfaces

  #endregion

  #region implementation

  public class EcuProxyDiff : InfoComponentDiff, IDiffElement
  {

    // The "left side" of the added, removed or changed element
    // "Left"
    public X.VEcuProxy Left
    {
      // Hides the VInfoComponent-typed Left of InfoComponentDiff when accessed through an
      // EcuProxyDiff reference; the cast gives null if mLeft is not a VEcuProxy.
      get { return mLeft as X.VEcuProxy; }
      set { mLeft = value; }
    }

    // The "right side" of the added, removed or changed element
    // "Right"
    public X.VEcuProxy Right
    {
      get { return mRight as X.VEcuProxy; }
      set { mRight = value; }
    }

    public EcuProxyDiff(X.VEcuProxy left, X.VEcuProxy right, DiffResult result)
      : base(left, right, result)
    {
    }

    public EcuProxyDiff(X.VEcuProxy left, X.VEcuProxy right)
      : this(left, right, DiffResult.Unknown)
    {
    }

    private EcuProxyDiff()
      : this(null, null, DiffResult.Unknown)
    {
    }

    public override void Accept(OdxDiffModelVisitor visitor)
    {
      visitor.VisitEcuProxy(this);
    }

    public override void Accept(Vector.ODXToolset.ODX220Model.VOdxElementVisitor visitor)
    {
      // Only an Added result routes to Right, the side present for a new element.
      if (this.Result == DiffResult.Added)
        visitor.VisitEcuProxy(this.Right);
      else
        visitor.VisitEcuProxy(this.Left);
    }

  }

  #endregion
}
