/*
 * Records how two VEcuProxyLink elements differ, with their Link and EcuProxy sub-results stored
 * by key in the inherited mProperties map. The typed getters cast what they find, so an absent key
 * and an entry of the wrong type both read as null. Both Accept overloads dispatch to the matching
 * VisitEcuProxyLink method.
 */
using X = Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
  #region interfaces

  #endregion

  #region implementation

  public class EcuProxyLinkDiff : OdxElementDiff, IDiffElement
  {

    // "Link"
    public ILinkDiff Link
    {
      get
      {
        // Returns null if mProperties is null, the "Link" key is absent, or the entry is not an
        // ILinkDiff.
        IDiffElement property = null;
        if (mProperties != null)
        {
          mProperties.TryGetValue("Link", out property);
        }
        return property as ILinkDiff;
      }
      set
      {
        // Assigning through the indexer replaces any earlier "Link" entry; a null value stays
        // stored and reads back as null.
        mProperties["Link"] = value;
      }
    }

    // "EcuProxy"
    public EcuProxyDiff EcuProxy
    {
      get
      {
        IDiffElement property = null;
        if (mProperties != null)
        {
          mProperties.TryGetValue("EcuProxy", out property);
        }
        return property as EcuProxyDiff;
      }
      set
      {
        mProperties["EcuProxy"] = value;
      }
    }


    // The "left side" of the added, removed or changed element
    // "Left"
    public X.VEcuProxyLink Left
    {
      get { return mLeft as X.VEcuProxyLink; }
      set { mLeft = value; }
    }

    // The "right side" of the added, removed or changed element
    // "Right"
    public X.VEcuProxyLink Right
    {
      get { return mRight as X.VEcuProxyLink; }
      set { mRight = value; }
    }

    public EcuProxyLinkDiff(X.VEcuProxyLink left, X.VEcuProxyLink right, DiffResult result)
      : base(left, right, result)
    {
    }

    public EcuProxyLinkDiff(X.VEcuProxyLink left, X.VEcuProxyLink right)
      : this(left, right, DiffResult.Unknown)
    {
    }

    private EcuProxyLinkDiff()
      : this(null, null, DiffResult.Unknown)
    {
    }

    public override void Accept(OdxDiffModelVisitor visitor)
    {
      visitor.VisitEcuProxyLink(this);
    }

    public override void Accept(Vector.ODXToolset.ODX220Model.VOdxElementVisitor visitor)
    {
      // Result Added selects Right; Unknown and every other result select Left.
      if (this.Result == DiffResult.Added)
        visitor.VisitEcuProxyLink(this.Right);
      else
        visitor.VisitEcuProxyLink(this.Left);
    }

  }

  #endregion
}
