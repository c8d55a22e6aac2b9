/*
 * Represents the differences between two versions of a variable group collection: the compared
 * collections live in the inherited left and right fields, and the diffs of their children go into
 * a list kept in the inherited property map under one key. That list is created in the
 * constructor, and the Accept overloads forward either this diff or one compared collection to a
 * visitor.
 */
using System;
using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
  public class VariableGroupCollectionDiff : OdxElementDiff, IDiffElement
  {
    public DiffList<OdxElementDiff> VariableGroup
    {
      get
      {
        IDiffElement diffElement = (IDiffElement) null;
        // The null check on the map and TryGetValue let a missing map or key produce null.
        if (this.mProperties != null)
          this.mProperties.TryGetValue("VariableGroupCollection", out diffElement);
        return diffElement as DiffList<OdxElementDiff>;
      }
      set
      {
        this.mProperties["VariableGroupCollection"] = (IDiffElement) value;
      }
    }

    public VVariableGroupCollection Left
    {
      get
      {
        return this.mLeft as VVariableGroupCollection;
      }
      set
      {
        this.mLeft = (VOdxElement) value;
      }
    }

    public VVariableGroupCollection Right
    {
      get
      {
        return this.mRight as VVariableGroupCollection;
      }
      set
      {
        this.mRight = (VOdxElement) value;
      }
    }

    public VariableGroupCollectionDiff(VVariableGroupCollection left, VVariableGroupCollection right, DiffResult result)
      : base((VOdxElement) left, (VOdxElement) right, result)
    {
      // The count of the larger side becomes the capacity: left 6 and right 1 give 6, right 2 with
      // no left gives 2, and two nulls give 0.
      int capacity = 0;
      if (left != null)
      {
        if (right != null)
          capacity = Math.Max(left.Count(), right.Count());
        else
          capacity = left.Count();
      }
      else if (right != null)
        capacity = right.Count();
      this.mProperties["VariableGroupCollection"] = (IDiffElement) new DiffList<OdxElementDiff>(capacity);
    }

    public override void Accept(OdxDiffModelVisitor visitor)
    {
      visitor.VisitVariableGroupCollection(this);
    }

    public override void Accept(VOdxElementVisitor visitor)
    {
      // For Added the left side is absent, so Right is visited; for every other result Left is.
      if (this.Result == DiffResult.Added)
        visitor.VisitVariableGroupCollection(this.Right);
      else
        visitor.VisitVariableGroupCollection(this.Left);
    }

    public VariableGroupCollectionDiff(VVariableGroupCollection left, VVariableGroupCollection right)
      : this(left, right, DiffResult.Unknown)
    {
    }

    /// <summary>
    /// Produces Unknown with an empty list of capacity 0.
    /// </summary>
    private VariableGroupCollectionDiff()
      : this((VVariableGroupCollection) null, (VVariableGroupCollection) null, DiffResult.Unknown)
    {
    }
  }
}
