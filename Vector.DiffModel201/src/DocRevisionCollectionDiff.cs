/*
 * Represents the diff of two document revision collections, one per compared model. The per-item
 * diffs sit in a DiffList of OdxElementDiff under the "DocRevisionCollection" key of the inherited
 * property map. Both shorter constructors chain into the three-argument one with
 * DiffResult.Unknown, so the list exists after any construction.
 */
using System;
using System.Linq;
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
  public class DocRevisionCollectionDiff : OdxElementDiff
  {
    public DocRevisionCollectionDiff(
        VDocRevisionCollection left,
        VDocRevisionCollection right,
        DiffResult result)
        : base(left,
            right,
            result)
    {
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

      // Preallocates for the larger side: 4 left and 2 right revisions give capacity 4, and both
      // sides null give 0.
      this.mProperties["DocRevisionCollection"] = new DiffList<OdxElementDiff>(capacity);
    }

    public DiffList<OdxElementDiff> DocRevision
    {
      get
      {
        IDiffElement element = null;

        if (mProperties != null)
        {
          mProperties.TryGetValue("DocRevisionCollection", out element);
        }

        // Returns null if the map is null, the key is missing, or the setter stored something
        // other than a DiffList of OdxElementDiff.
        return element as DiffList<OdxElementDiff>;
      }

      set { mProperties["DocRevisionCollection"] = value; }
    }

    public VDocRevisionCollection Left
    {
      get { return mLeft as VDocRevisionCollection; }
      set { mLeft = value; }
    }

    public VDocRevisionCollection Right
    {
      get { return mRight as VDocRevisionCollection; }
      set { mRight = value; }
    }

    public override void Accept(OdxDiffModelVisitor visitor)
    {
      visitor.VisitDocRevisionCollection(this);
    }

    public override void Accept(VOdxElementVisitor visitor)
    {
      // Only an Added result visits the right collection; Unknown and any other result visit the
      // left one.
      if (this.Result == DiffResult.Added) {
        visitor.VisitDocRevisionCollection(this.Right);
      }
      else {
        visitor.VisitDocRevisionCollection(this.Left);
      }
    }

    public DocRevisionCollectionDiff(VDocRevisionCollection left, VDocRevisionCollection right)
        : this(left, right, DiffResult.Unknown)
    {
    }

    private DocRevisionCollectionDiff()
        : this(null, null, DiffResult.Unknown)
    {
    }
  }
}
