/*
 * Pairs one diagnostic variable proxy collection from each compared model into a diff node. The
 * child diffs are kept in a DiffList of IDiffElement under the "DiagVariableProxyCollection" key
 * of the inherited property map. The constructor sizes that list, the DiagVariableProxy property
 * reads or replaces it, and the two Accept overloads hand either this node or one raw model
 * collection to a visitor.
 */
using System;
using System.Linq;
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
  public class DiagVariableProxyCollectionDiff : OdxElementDiff
  {
    public DiagVariableProxyCollectionDiff(
        VDiagVariableProxyCollection left,
        VDiagVariableProxyCollection right,
        DiffResult result)
        : base(left,
            right,
            result)
    {
      // Capacity is only a preallocation hint: 3 items left and 5 right give 5, one null side
      // takes the other side's count, and both null leave 0.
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

      this.mProperties["DiagVariableProxyCollection"] = new DiffList<IDiffElement>(capacity);
    }

    public DiffList<IDiffElement> DiagVariableProxy
    {
      get
      {
        IDiffElement element = null;

        if (mProperties != null)
        {
          mProperties.TryGetValue("DiagVariableProxyCollection", out element);
        }

        // The cast yields null when the map is null, the key is absent, or the setter stored a
        // value of another list type.
        return element as DiffList<IDiffElement>;
      }

      set { mProperties["DiagVariableProxyCollection"] = value; }
    }

    public VDiagVariableProxyCollection Left
    {
      get { return mLeft as VDiagVariableProxyCollection; }
      set { mLeft = value; }
    }

    public VDiagVariableProxyCollection Right
    {
      get { return mRight as VDiagVariableProxyCollection; }
      set { mRight = value; }
    }

    public override void Accept(OdxDiffModelVisitor visitor)
    {
      visitor.VisitDiagVariableProxyCollection(this);
    }

    public override void Accept(VOdxElementVisitor visitor)
    {
      // Only an Added result visits the right collection; Unknown and every other result visit the
      // left one.
      if (this.Result == DiffResult.Added)
      {
        visitor.VisitDiagVariableProxyCollection(
            this.Right);
      }
      else
      {
        visitor.VisitDiagVariableProxyCollection(
            this.Left);
      }
    }

    public DiagVariableProxyCollectionDiff(VDiagVariableProxyCollection left, VDiagVariableProxyCollection right)
        : this(left, right, DiffResult.Unknown)
    {
    }

    private DiagVariableProxyCollectionDiff()
        : this(null, null, DiffResult.Unknown)
    {
    }
  }
}
