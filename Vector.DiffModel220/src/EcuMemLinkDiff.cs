/*
 * Holds the comparison outcome for a pair of VEcuMemLink elements, with left and right sides and a
 * DiffResult. Its Link and EcuMem sub-results are typed views over the inherited mProperties map,
 * read by key and cast. A missing or wrongly typed entry reads as null. Accept forwards the diff
 * to either of two visitor kinds.
 */
using X = Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
  #region interfaces

  #endregion

  #region implementation

  public class EcuMemLinkDiff : OdxElementDiff, IDiffElement
  {

    // "Link"
    public ILinkDiff Link
    {
      get
      {
        // Yields null when mProperties is null, when no "Link" entry exists, or when the stored
        // entry is not an ILinkDiff, since the as cast does not throw.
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

    // "EcuMem"
    public EcuMemDiff EcuMem
    {
      get
      {
        IDiffElement property = null;
        if (mProperties != null)
        {
          mProperties.TryGetValue("EcuMem", out property);
        }
        return property as EcuMemDiff;
      }
      set
      {
        mProperties["EcuMem"] = value;
      }
    }


    // The "left side" of the added, removed or changed element
    // "Left"
    public X.VEcuMemLink Left
    {
      get { return mLeft as X.VEcuMemLink; }
      set { mLeft = value; }
    }

    // The "right side" of the added, removed or changed element
    // "Right"
    public X.VEcuMemLink Right
    {
      get { return mRight as X.VEcuMemLink; }
      set { mRight = value; }
    }

    public EcuMemLinkDiff(X.VEcuMemLink left, X.VEcuMemLink right, DiffResult result)
      : base(left, right, result)
    {
    }

    public EcuMemLinkDiff(X.VEcuMemLink left, X.VEcuMemLink right)
      : this(left, right, DiffResult.Unknown)
    {
    }

    private EcuMemLinkDiff()
      : this(null, null, DiffResult.Unknown)
    {
    }

    public override void Accept(OdxDiffModelVisitor visitor)
    {
      visitor.VisitEcuMemLink(this);
    }

    public override void Accept(Vector.ODXToolset.ODX220Model.VOdxElementVisitor visitor)
    {
      // A diff whose Result is Added visits Right; any other result, Unknown included, visits
      // Left.
      if (this.Result == DiffResult.Added)
        visitor.VisitEcuMemLink(this.Right);
      else
        visitor.VisitEcuMemLink(this.Left);
    }

  }

  #endregion
}
