/*
 * Represents how two VEcuVariantLink elements differ. Its Link and nested EcuVariant sub-results
 * live in the inherited mProperties map under string keys and are cast on read. Typed Left and
 * Right views expose the compared elements, and both Accept overloads call VisitEcuVariantLink.
 */
using X = Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
  #region interfaces

  #endregion

  #region implementation

  public class EcuVariantLinkDiff : OdxElementDiff, IDiffElement
  {

    // "Link"
    public ILinkDiff Link
    {
      get
      {
        // Returns null for a null map, a missing "Link" key or an entry that is not an ILinkDiff.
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

    // "EcuVariant"
    public EcuVariantDiff EcuVariant
    {
      get
      {
        IDiffElement property = null;
        if (mProperties != null)
        {
          mProperties.TryGetValue("EcuVariant", out property);
        }
        return property as EcuVariantDiff;
      }
      set
      {
        // Stores the nested EcuVariantDiff under "EcuVariant", the key the getter reads; renaming
        // one without the other breaks the pairing.
        mProperties["EcuVariant"] = value;
      }
    }


    // The "left side" of the added, removed or changed element
    // "Left"
    public X.VEcuVariantLink Left
    {
      get { return mLeft as X.VEcuVariantLink; }
      set { mLeft = value; }
    }

    // The "right side" of the added, removed or changed element
    // "Right"
    public X.VEcuVariantLink Right
    {
      get { return mRight as X.VEcuVariantLink; }
      set { mRight = value; }
    }

    public EcuVariantLinkDiff(X.VEcuVariantLink left, X.VEcuVariantLink right, DiffResult result)
      : base(left, right, result)
    {
    }

    public EcuVariantLinkDiff(X.VEcuVariantLink left, X.VEcuVariantLink right)
      : this(left, right, DiffResult.Unknown)
    {
    }

    private EcuVariantLinkDiff()
      : this(null, null, DiffResult.Unknown)
    {
    }

    public override void Accept(OdxDiffModelVisitor visitor)
    {
      visitor.VisitEcuVariantLink(this);
    }

    public override void Accept(Vector.ODXToolset.ODX220Model.VOdxElementVisitor visitor)
    {
      // Result Added picks Right; any other result picks Left.
      if (this.Result == DiffResult.Added)
        visitor.VisitEcuVariantLink(this.Right);
      else
        visitor.VisitEcuVariantLink(this.Left);
    }

  }

  #endregion
}
