/*
 * Holds the diff between two DOP base collections from the compared models. Child diffs are kept
 * in a DiffList of OdxElementDiff under the "DopBaseCollection" key of the inherited property map.
 * DopBase reads or replaces that list, Left and Right recast the stored sides, and the Accept
 * overloads hand either this node or one model collection to a visitor.
 */
using System;
using System.Linq;
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
  public class DopBaseCollectionDiff : OdxElementDiff
  {
    public DopBaseCollectionDiff(
        VDopBaseCollection left,
        VDopBaseCollection right,
        DiffResult result)
        : base(left,
            right,
            result)
    {
      // Count() is the LINQ extension; with both sides present the larger count wins, so 2 and 7
      // give 7, and a single null side uses the other's count.
      int capacity = 0;

      if (left != null)
      {
        if (right != null)
        {
          capacity = Math.Max(left.Count(),
              right.Count());
        }
        else
        {
          capacity = left.Count();
        }
      }
      else if (right != null)
      {
        capacity = right.Count();
      }

      this.mProperties["DopBaseCollection"] = new DiffList<OdxElementDiff>(capacity);
    }

    public DiffList<OdxElementDiff> DopBase
    {
      get
      {
        IDiffElement element = null;

        if (mProperties != null)
        {
          mProperties.TryGetValue("DopBaseCollection", out element);
        }

        // Yields null when the map is null, the key is missing, or the setter stored a value of
        // another type.
        return element as DiffList<OdxElementDiff>;
      }

      set { mProperties["DopBaseCollection"] = value; }
    }

    public VDopBaseCollection Left
    {
      get { return mLeft as VDopBaseCollection; }
      set { mLeft = value; }
    }

    public VDopBaseCollection Right
    {
      get { return mRight as VDopBaseCollection; }
      set { mRight = value; }
    }

    public override void Accept(OdxDiffModelVisitor visitor)
    {
      visitor.VisitDopBaseCollection(this);
    }

    public override void Accept(VOdxElementVisitor visitor)
    {
      // An Added result visits the right collection, while every other result visits the left one.
      if (Result == DiffResult.Added) {
        visitor.VisitDopBaseCollection(this.Right);
      }
      else {
        visitor.VisitDopBaseCollection(this.Left);
      }
    }

    public DopBaseCollectionDiff(VDopBaseCollection left, VDopBaseCollection right)
        : this(left, right, DiffResult.Unknown)
    {
    }

    private DopBaseCollectionDiff()
        : this(null, null, DiffResult.Unknown)
    {
    }
  }
}
