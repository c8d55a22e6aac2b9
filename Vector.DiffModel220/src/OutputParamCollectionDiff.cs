/*
 * Compares two VOutputParamCollection objects and records the diffs of their entries in a DiffList
 * kept in mProperties under "OutputParamCollection". The constructor sets up that list, and the
 * Accept overloads send either this diff or one side's collection to a visitor.
 */
using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220 {

  public class OutputParamCollectionDiff : OdxElementDiff, IDiffElement {
    public DiffList<OdxElementDiff> OutputParam {
      get {
        IDiffElement element = null;
        if (mProperties != null) {
          mProperties.TryGetValue("OutputParamCollection", out element);
        }

        return element as DiffList<OdxElementDiff>;
      }
      set { mProperties["OutputParamCollection"] = (IDiffElement)value; }
    }

    public VOutputParamCollection Left {
      // The as-cast gives null when the stored left element is absent or is not a
      // VOutputParamCollection.
      get { return mLeft as VOutputParamCollection; }
      set { mLeft = value; }
    }

    public VOutputParamCollection Right {
      get { return mRight as VOutputParamCollection; }
      set { mRight = value; }
    }

    public OutputParamCollectionDiff(VOutputParamCollection left, VOutputParamCollection right, DiffResult result)
      : base((VOdxElement)left, (VOdxElement)right, result) {
      // Starts at 0 so that two null sides give an empty list; with left 2 and right 7, Max yields
      // 7.
      int newListSize = 0;
      if (left != null) {
        if (right != null) {
          newListSize = System.Math.Max(left.Count(), right.Count());
        } else {
          newListSize = left.Count();
        }
      } else if (right != null) {
        newListSize = right.Count();
      }

      mProperties["OutputParamCollection"] = new DiffList<OdxElementDiff>(newListSize);
    }

    public override void Accept(OdxDiffModelVisitor visitor) {
      visitor.VisitOutputParamCollection(this);
    }

    public override void Accept(VOdxElementVisitor visitor) {
      // Right is visited only for Added, while Removed, Unknown and any other result visit Left.
      if (Result == DiffResult.Added) {
        visitor.VisitOutputParamCollection(Right);
      } else {
        visitor.VisitOutputParamCollection(Left);
      }
    }

    public OutputParamCollectionDiff(VOutputParamCollection left, VOutputParamCollection right)
      : this(left, right, DiffResult.Unknown) {
    }

    private OutputParamCollectionDiff()
      : this(null, null, DiffResult.Unknown) {
    }
  }
}
