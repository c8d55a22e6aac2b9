using System;
using System.Linq;
using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
  /// <summary>
  /// This class d compares 2 single <c>CaseCollections</c>, one <c>left</c>(before version), 
  /// one <c>right</c>(after version).
  /// </summary>
  public class CaseCollectionDiff : OdxElementDiff, IDiffElement
  {

    /// <summary>
    /// The list that stores the diffs of the collection entries.
    /// </summary>
    public DiffList<OdxElementDiff> Case
    {
      get
      {
        // Null is returned when the map is missing or has no "CaseCollection" entry.
        IDiffElement __deref = null;
        if (null != this.mProperties)
        {
          this.mProperties.TryGetValue("CaseCollection", out __deref);
        }
        // A stored value of another type also comes back as null instead of raising an exception.
        return __deref as DiffList<OdxElementDiff>; ;
      }
      set
      {
        this.mProperties["CaseCollection"] = value;
      }
    }


    /// <summary>
    /// Returns the value specified by the left part of <c>Diff</c>
    /// </summary>
    public VCaseCollection Left
    {
      get { return mLeft as VCaseCollection; }
      set { mLeft = value; }
    }

    /// <summary>
    /// Returns the value specified by the right part of <c>Diff</c>
    /// </summary>
    public VCaseCollection Right
    {
      get { return mRight as VCaseCollection; }
      set { mRight = value; }
    }


    /// <summary>
    /// Initializes a new instance of the <c>CaseCollectionDiff</c> class that forms a diff.
    /// </summary>
    /// <param name="left">Left Element in the <c>Diff</c> pair</param>
    /// <param name="right">Right element in the <c>Diff</c>pair</param>
    /// <param name="result">The result of comparison between left element and right element</param>
    public CaseCollectionDiff(VCaseCollection left, VCaseCollection right, DiffResult result)
      : base(left, right, result)
    {

      // Capacity is the larger count of the two sides. For example, 4 cases on the left and 2 on
      // the right give 4. If only one side is present, its count is used; with neither present it
      // is 0.
      int iCaseCollectionSize = 0;

      if (null != left)
      {
        if (null != right)
        {
          // Both counts go through LINQ Count(), which may enumerate each collection in full.
          iCaseCollectionSize = Math.Max(left.Count(), right.Count());
        }
        else
        {
          iCaseCollectionSize = left.Count();
        }
      }
      else
      {
        if (null != right)
        {
          iCaseCollectionSize = right.Count();
        }

      }


      // This key is shared with the Case property. Changing it on one side only makes the getter
      // return null.
      mProperties["CaseCollection"] = new DiffList<OdxElementDiff>(iCaseCollectionSize);

    }


    /// <summary>
    /// Accept a diff visitor
    /// </summary>
    /// <param name="visitor">The diff visitor</param>
    public override void Accept(OdxDiffModelVisitor visitor)
    {
      visitor.VisitCaseCollection(this);
    }


    /// <summary>
    /// Accept an Odx visitor
    /// </summary>
    /// <param name="visitor">The Odx visitor</param>
    public override void Accept(VOdxElementVisitor visitor)
    {
      // Only an Added diff visits Right, because the element exists only in the later version.
      // Removed, changed and Unknown results visit Left.
      if (Result == DiffResult.Added)
      {
        visitor.VisitCaseCollection(Right);
      }
      else
      {
        visitor.VisitCaseCollection(Left);
      }
    }



    /// <summary>
    /// Initializes a new instance of the <c>CaseCollectionDiff</c> class that forms a diff.
    /// </summary>
    /// <param name="left">Left Element in the <c>Diff</c> pair</param>
    /// <param name="right">Right element in the <c>Diff</c>pair</param>
    public CaseCollectionDiff(VCaseCollection left, VCaseCollection right)
      : this(left, right, DiffResult.Unknown)
    {
    }

    /// <summary>
    /// Initializes a new instance of the <c>CaseCollectionDiff</c> class.
    /// The default constructor is prohibited from being used.
    /// </summary>
    private CaseCollectionDiff()
      : this(null, null, DiffResult.Unknown)
    {
    }

  }  // end of class CaseCollectionDiff
}
