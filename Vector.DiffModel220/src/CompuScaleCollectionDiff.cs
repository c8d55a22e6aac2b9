/*
 * Pairs a left and right compu-scale collection under one diff result and keeps the per-scale
 * child diffs in a list stored in the base property map under the "CompuScaleCollection" key,
 * which the constructor creates and the CompuScale property reads or replaces. Accept hands either
 * the diff itself or one side to a visitor, and the choice interface answers as the scales branch.
 */
using System;
using System.Linq;
using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
  public class CompuScaleCollectionDiff : OdxElementDiff, ICompuScalesProgCodeChoiceDiff, IDiffElement
  {
    public DiffList<OdxElementDiff> CompuScale
    {
      get
      {
        // Returns null when the property map is missing, the key is absent, or the stored element
        // is not a DiffList<OdxElementDiff>.
        IDiffElement diffElement = (IDiffElement) null;
        if (this.mProperties != null)
          this.mProperties.TryGetValue("CompuScaleCollection", out diffElement);
        return diffElement as DiffList<OdxElementDiff>;
      }
      set
      {
        this.mProperties["CompuScaleCollection"] = (IDiffElement) value;
      }
    }

    public VCompuScaleCollection Left
    {
      get
      {
        return this.mLeft as VCompuScaleCollection;
      }
      set
      {
        this.mLeft = (VOdxElement) value;
      }
    }

    public VCompuScaleCollection Right
    {
      get
      {
        return this.mRight as VCompuScaleCollection;
      }
      set
      {
        this.mRight = (VOdxElement) value;
      }
    }

    public CompuScaleCollectionDiff(VCompuScaleCollection left, VCompuScaleCollection right, DiffResult result)
      : base((VOdxElement) left, (VOdxElement) right, result)
    {
      // The list is given the larger side's scale count, so 3 on the left and 5 on the right gives
      // 5; a null side counts as zero, so two nulls give 0.
      int capacity = 0;
      if (left != null)
      {
        if (right != null)
          capacity = Math.Max(left.Count<VCompuScaleIdent>(), right.Count<VCompuScaleIdent>());
        else
          capacity = left.Count<VCompuScaleIdent>();
      }
      else if (right != null)
        capacity = right.Count<VCompuScaleIdent>();
      this.mProperties["CompuScaleCollection"] = (IDiffElement) new DiffList<OdxElementDiff>(capacity);
    }

    public override void Accept(OdxDiffModelVisitor visitor)
    {
      visitor.VisitCompuScaleCollection(this);
    }

    public override void Accept(VOdxElementVisitor visitor)
    {
      // Only an Added diff visits Right; every other result, Unknown included, visits Left.
      if (this.Result == DiffResult.Added)
        visitor.VisitCompuScaleCollection(this.Right);
      else
        visitor.VisitCompuScaleCollection(this.Left);
    }

    public CompuScaleCollectionDiff(VCompuScaleCollection left, VCompuScaleCollection right)
      : this(left, right, DiffResult.Unknown)
    {
    }

    private CompuScaleCollectionDiff()
      : this((VCompuScaleCollection) null, (VCompuScaleCollection) null, DiffResult.Unknown)
    {
    }

    /// <summary>
    /// Always reports the scales branch, so GetAsProgCode returns null and GetAsCompuScales returns
    /// this instance.
    /// </summary>
    public bool IsCompuScales()
    {
      return true;
    }

    public CompuScaleCollectionDiff GetAsCompuScales()
    {
      return this;
    }

    public bool IsProgCode()
    {
      return false;
    }

    public ProgCodeDiff GetAsProgCode()
    {
      return (ProgCodeDiff) null;
    }
  }
}
