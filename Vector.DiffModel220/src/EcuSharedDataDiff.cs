/*
 * Describes the difference between two VEcuSharedData layers on top of the DiagLayerDiff base. It
 * adds DiagVariableProxyCollection and VariableGroupCollection sub-results, which are kept by name
 * in the inherited mProperties map and cast on read. Typed Left and Right views cover the two
 * compared elements. Accept routes to a diff-model visitor or to an ODX element visitor.
 */
using X = Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
  #region interfaces

  #endregion

  #region implementation

  public class EcuSharedDataDiff : DiagLayerDiff, IDiffElement
  {

    // "DiagVariableProxyCollection"
    public DiagVariableProxyCollectionDiff DiagVariableProxyCollection
    {
      get
      {
        // Null results from three cases alike: no map, no "DiagVariableProxyCollection" key, or an
        // entry of another type.
        IDiffElement property = null;
        if (mProperties != null)
        {
          mProperties.TryGetValue("DiagVariableProxyCollection", out property);
        }
        return property as DiagVariableProxyCollectionDiff;
      }
      set
      {
        mProperties["DiagVariableProxyCollection"] = value;
      }
    }

    // "VariableGroupCollection"
    public VariableGroupCollectionDiff VariableGroupCollection
    {
      get
      {
        IDiffElement property = null;
        if (mProperties != null)
        {
          mProperties.TryGetValue("VariableGroupCollection", out property);
        }
        return property as VariableGroupCollectionDiff;
      }
      set
      {
        mProperties["VariableGroupCollection"] = value;
      }
    }


    // The "left side" of the added, removed or changed element
    // "Left"
    public X.VEcuSharedData Left
    {
      get { return mLeft as X.VEcuSharedData; }
      set { mLeft = value; }
    }

    // The "right side" of the added, removed or changed element
    // "Right"
    public X.VEcuSharedData Right
    {
      get { return mRight as X.VEcuSharedData; }
      set { mRight = value; }
    }

    public EcuSharedDataDiff(X.VEcuSharedData left, X.VEcuSharedData right, DiffResult result)
      : base(left, right, result)
    {
    }

    /// <summary>
    /// Passes DiffResult.Unknown as the result; while Result stays Unknown, the ODX visitor
    /// overload of Accept visits Left.
    /// </summary>
    public EcuSharedDataDiff(X.VEcuSharedData left, X.VEcuSharedData right)
      : this(left, right, DiffResult.Unknown)
    {
    }

    private EcuSharedDataDiff()
      : this(null, null, DiffResult.Unknown)
    {
    }

    /// <summary>
    /// The diff-model visitor receives this diff object itself, whereas the ODX visitor overload
    /// below receives only one of the compared elements.
    /// </summary>
    public override void Accept(OdxDiffModelVisitor visitor)
    {
      visitor.VisitEcuSharedData(this);
    }

    public override void Accept(Vector.ODXToolset.ODX220Model.VOdxElementVisitor visitor)
    {
      if (this.Result == DiffResult.Added)
        visitor.VisitEcuSharedData(this.Right);
      else
        visitor.VisitEcuSharedData(this.Left);
    }

  }

  #endregion
}
