/*
 * Captures the difference between two VEcuSharedDataLink elements. Two sub-results, Link and the
 * referenced EcuSharedData diff, sit in the inherited mProperties map under fixed string keys and
 * are cast on read. Left and Right view the compared elements with their concrete type, and Accept
 * dispatches to the matching VisitEcuSharedDataLink.
 */
using X = Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
  #region interfaces

  #endregion

  #region implementation

  public class EcuSharedDataLinkDiff : OdxElementDiff, IDiffElement
  {

    // "Link"
    public ILinkDiff Link
    {
      get
      {
        IDiffElement property = null;
        if (mProperties != null)
        {
          mProperties.TryGetValue("Link", out property);
        }
        return property as ILinkDiff;
      }
      set
      {
        mProperties["Link"] = value;
      }
    }

    // "EcuSharedData"
    public EcuSharedDataDiff EcuSharedData
    {
      get
      {
        IDiffElement property = null;
        // A null mProperties, a missing "EcuSharedData" key or a non-EcuSharedDataDiff entry each
        // make this return null.
        if (mProperties != null)
        {
          mProperties.TryGetValue("EcuSharedData", out property);
        }
        return property as EcuSharedDataDiff;
      }
      set
      {
        mProperties["EcuSharedData"] = value;
      }
    }


    // The "left side" of the added, removed or changed element
    // "Left"
    public X.VEcuSharedDataLink Left
    {
      get { return mLeft as X.VEcuSharedDataLink; }
      set { mLeft = value; }
    }

    // The "right side" of the added, removed or changed element
    // "Right"
    public X.VEcuSharedDataLink Right
    {
      get { return mRight as X.VEcuSharedDataLink; }
      set { mRight = value; }
    }

    public EcuSharedDataLinkDiff(X.VEcuSharedDataLink left, X.VEcuSharedDataLink right, DiffResult result)
      : base(left, right, result)
    {
    }

    public EcuSharedDataLinkDiff(X.VEcuSharedDataLink left, X.VEcuSharedDataLink right)
      : this(left, right, DiffResult.Unknown)
    {
    }

    /// <summary>
    /// Yields a diff with both sides null and result Unknown; being private, it is only reachable
    /// from inside the class.
    /// </summary>
    private EcuSharedDataLinkDiff()
      : this(null, null, DiffResult.Unknown)
    {
    }

    public override void Accept(OdxDiffModelVisitor visitor)
    {
      visitor.VisitEcuSharedDataLink(this);
    }

    public override void Accept(Vector.ODXToolset.ODX220Model.VOdxElementVisitor visitor)
    {
      // When Result is Added, Right is visited; otherwise Left is.
      if (this.Result == DiffResult.Added)
        visitor.VisitEcuSharedDataLink(this.Right);
      else
        visitor.VisitEcuSharedDataLink(this.Left);
    }

  }

  #endregion
}
