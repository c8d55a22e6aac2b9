/*
 * Holds the comparison of two unit link collection versions: the compared elements sit in the
 * inherited left and right fields, and the child diffs sit in a list stored in the inherited
 * property map under one fixed key. The constructor creates that list, and the two Accept
 * overloads send a visitor either to this diff or to one compared element.
 */
using System;
using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
  public class UnitLinkCollectionDiff : OdxElementDiff, IDiffElement
  {
    public DiffList<OdxElementDiff> UnitLink
    {
      get
      {
        // Returns null when the map is absent, the key is missing or the entry has another type.
        IDiffElement diffElement = (IDiffElement) null;
        if (this.mProperties != null)
          this.mProperties.TryGetValue("UnitLinkCollection", out diffElement);
        return diffElement as DiffList<OdxElementDiff>;
      }
      set
      {
        this.mProperties["UnitLinkCollection"] = (IDiffElement) value;
      }
    }

    public VUnitLinkCollection Left
    {
      get
      {
        return this.mLeft as VUnitLinkCollection;
      }
      set
      {
        this.mLeft = (VOdxElement) value;
      }
    }

    public VUnitLinkCollection Right
    {
      get
      {
        return this.mRight as VUnitLinkCollection;
      }
      set
      {
        this.mRight = (VOdxElement) value;
      }
    }

    public UnitLinkCollectionDiff(VUnitLinkCollection left, VUnitLinkCollection right, DiffResult result)
      : base((VOdxElement) left, (VOdxElement) right, result)
    {
      // Takes the larger count when both sides exist, so 3 and 5 give 5; one side alone gives its
      // own count, and no sides give 0.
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
      this.mProperties["UnitLinkCollection"] = (IDiffElement) new DiffList<OdxElementDiff>(capacity);
    }

    public override void Accept(OdxDiffModelVisitor visitor)
    {
      visitor.VisitUnitLinkCollection(this);
    }

    public override void Accept(VOdxElementVisitor visitor)
    {
      // Any result other than Added, Unknown included, visits Left.
      if (this.Result == DiffResult.Added)
        visitor.VisitUnitLinkCollection(this.Right);
      else
        visitor.VisitUnitLinkCollection(this.Left);
    }

    public UnitLinkCollectionDiff(VUnitLinkCollection left, VUnitLinkCollection right)
      : this(left, right, DiffResult.Unknown)
    {
    }

    private UnitLinkCollectionDiff()
      : this((VUnitLinkCollection) null, (VUnitLinkCollection) null, DiffResult.Unknown)
    {
    }
  }
}
