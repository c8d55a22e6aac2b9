/*
 * Models the change between two VEcuSharedDataRef elements, building on ParentRefDiff. Its one
 * added sub-result, the nested EcuSharedData diff, is stored under the "EcuSharedData" key of the
 * inherited mProperties map. Typed Left and Right views and two Accept overloads complete the
 * class.
 */
using X = Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
  #region interfaces

  #endregion

  #region implementation

  public class EcuSharedDataRefDiff : ParentRefDiff, IDiffElement
  {

    // "EcuSharedData"
    public EcuSharedDataDiff EcuSharedData
    {
      get
      {
        // Returns null when the map is null, lacks the key, or holds something that is not an
        // EcuSharedDataDiff.
        IDiffElement property = null;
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
    public X.VEcuSharedDataRef Left
    {
      get { return mLeft as X.VEcuSharedDataRef; }
      set { mLeft = value; }
    }

    // The "right side" of the added, removed or changed element
    // "Right"
    public X.VEcuSharedDataRef Right
    {
      get { return mRight as X.VEcuSharedDataRef; }
      set { mRight = value; }
    }

    public EcuSharedDataRefDiff(X.VEcuSharedDataRef left, X.VEcuSharedDataRef right, DiffResult result)
      : base(left, right, result)
    {
    }

    public EcuSharedDataRefDiff(X.VEcuSharedDataRef left, X.VEcuSharedDataRef right)
      : this(left, right, DiffResult.Unknown)
    {
    }

    private EcuSharedDataRefDiff()
      : this(null, null, DiffResult.Unknown)
    {
    }

    public override void Accept(OdxDiffModelVisitor visitor)
    {
      visitor.VisitEcuSharedDataRef(this);
    }

    public override void Accept(Vector.ODXToolset.ODX220Model.VOdxElementVisitor visitor)
    {
      // An Added result visits Right; every other result, such as Unknown, visits Left.
      if (this.Result == DiffResult.Added)
        visitor.VisitEcuSharedDataRef(this.Right);
      else
        visitor.VisitEcuSharedDataRef(this.Left);
    }

  }

  #endregion
}
