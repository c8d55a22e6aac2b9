/*
 * Abstract base for diffs of info components such as EcuProxyDiff, layered on QualifiedDiff. It
 * holds three sub-results in the inherited mProperties map: MatchingComponentCollection and the
 * string-valued Id and Oid, each a PrimitiveTypeDiff<string>. Each is read by key and cast, so
 * absent or mistyped entries read as null. No Accept override is declared here.
 */
using X = Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
  public abstract class InfoComponentDiff : QualifiedDiff, IDiffElement
  {

    // "MatchingComponentCollection"
    public MatchingComponentCollectionDiff MatchingComponentCollection
    {
      get
      {
        IDiffElement property = null;
        if (mProperties != null)
        {
          mProperties.TryGetValue("MatchingComponentCollection", out property);
        }
        return property as MatchingComponentCollectionDiff;
      }
      set
      {
        mProperties["MatchingComponentCollection"] = value;
      }
    }

    // "Id"
    public PrimitiveTypeDiff<string> Id
    {
      get
      {
        // Null is returned when mProperties is null, "Id" is absent, or the entry is not a
        // PrimitiveTypeDiff<string>.
        IDiffElement property = null;
        if (mProperties != null)
        {
          mProperties.TryGetValue("Id", out property);
        }
        return property as PrimitiveTypeDiff<string>;
      }
      set
      {
        mProperties["Id"] = value;
      }
    }

    // "Oid"
    public PrimitiveTypeDiff<string> Oid
    {
      get
      {
        IDiffElement property = null;
        if (mProperties != null)
        {
          mProperties.TryGetValue("Oid", out property);
        }
        return property as PrimitiveTypeDiff<string>;
      }
      set
      {
        mProperties["Oid"] = value;
      }
    }


    // The "left side" of the added, removed or changed element
    // "Left"
    public X.VInfoComponent Left
    {
      get { return mLeft as X.VInfoComponent; }
      set { mLeft = value; }
    }

    // The "right side" of the added, removed or changed element
    // "Right"
    public X.VInfoComponent Right
    {
      get { return mRight as X.VInfoComponent; }
      set { mRight = value; }
    }

    /// <summary>
    /// Because the class is abstract, these constructors are reached only from subclass
    /// constructors such as EcuProxyDiff's, which pass their VEcuProxy sides up as VInfoComponent.
    /// </summary>
    public InfoComponentDiff(X.VInfoComponent left, X.VInfoComponent right, DiffResult result)
      : base(left, right, result)
    {
    }

    public InfoComponentDiff(X.VInfoComponent left, X.VInfoComponent right)
      : this(left, right, DiffResult.Unknown)
    {
    }

    private InfoComponentDiff()
      : this(null, null, DiffResult.Unknown)
    {
    }

  }
}
