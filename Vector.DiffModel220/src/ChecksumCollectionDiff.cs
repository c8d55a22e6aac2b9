using System;
using System.Linq;
using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
  /// <summary>
  /// This class d compares 2 single <c>ChecksumCollections</c>, one <c>left</c>(before version), 
  /// one <c>right</c>(after version).
  /// </summary>
  public class ChecksumCollectionDiff : OdxElementDiff, IDiffElement
  {

    /// <summary>
    /// The list that stores the diffs of the collection entries.
    /// </summary>
    public DiffList<OdxElementDiff> Checksum
    {
      get
      {
        // Remains null if mProperties is null or lacks the "ChecksumCollection" key.
        IDiffElement __deref = null;
        if (null != this.mProperties)
        {
          this.mProperties.TryGetValue("ChecksumCollection", out __deref);
        }
        // Using "as" means a wrongly typed stored value gives null, not an exception.
        return __deref as DiffList<OdxElementDiff>; ;
      }
      set
      {
        this.mProperties["ChecksumCollection"] = value;
      }
    }


    /// <summary>
    /// Returns the value specified by the left part of <c>Diff</c>
    /// </summary>
    public VChecksumCollection Left
    {
      get { return mLeft as VChecksumCollection; }
      set { mLeft = value; }
    }

    /// <summary>
    /// Returns the value specified by the right part of <c>Diff</c>
    /// </summary>
    public VChecksumCollection Right
    {
      get { return mRight as VChecksumCollection; }
      set { mRight = value; }
    }


    /// <summary>
    /// Initializes a new instance of the <c>ChecksumCollectionDiff</c> class that forms a diff.
    /// </summary>
    /// <param name="left">Left Element in the <c>Diff</c> pair</param>
    /// <param name="right">Right element in the <c>Diff</c>pair</param>
    /// <param name="result">The result of comparison between left element and right element</param>
    public ChecksumCollectionDiff(VChecksumCollection left, VChecksumCollection right, DiffResult result)
      : base(left, right, result)
    {

      // The list gets one slot for each position in the longer collection. For example, left 2 and
      // right 7 give 7. A single present side gives its own count, and two null sides give 0.
      int iChecksumCollectionSize = 0;

      if (null != left)
      {
        if (null != right)
        {
          // LINQ Count() may enumerate each collection to get its size.
          iChecksumCollectionSize = Math.Max(left.Count(), right.Count());
        }
        else
        {
          iChecksumCollectionSize = left.Count();
        }
      }
      else
      {
        if (null != right)
        {
          iChecksumCollectionSize = right.Count();
        }

      }


      // This entry must use the same key as the Checksum property, or the property will not find
      // this list.
      mProperties["ChecksumCollection"] = new DiffList<OdxElementDiff>(iChecksumCollectionSize);

    }


    /// <summary>
    /// Accept a diff visitor
    /// </summary>
    /// <param name="visitor">The diff visitor</param>
    public override void Accept(OdxDiffModelVisitor visitor)
    {
      visitor.VisitChecksumCollection(this);
    }


    /// <summary>
    /// Accept an Odx visitor
    /// </summary>
    /// <param name="visitor">The Odx visitor</param>
    public override void Accept(VOdxElementVisitor visitor)
    {
      // Added means only the after version holds the element, so Right is passed. Any other result
      // passes Left, which may be null if the diff was built with only a right side.
      if (Result == DiffResult.Added)
      {
        visitor.VisitChecksumCollection(Right);
      }
      else
      {
        visitor.VisitChecksumCollection(Left);
      }
    }



    /// <summary>
    /// Initializes a new instance of the <c>ChecksumCollectionDiff</c> class that forms a diff.
    /// </summary>
    /// <param name="left">Left Element in the <c>Diff</c> pair</param>
    /// <param name="right">Right element in the <c>Diff</c>pair</param>
    public ChecksumCollectionDiff(VChecksumCollection left, VChecksumCollection right)
      : this(left, right, DiffResult.Unknown)
    {
    }

    /// <summary>
    /// Initializes a new instance of the <c>ChecksumCollectionDiff</c> class.
    /// The default constructor is prohibited from being used.
    /// </summary>
    private ChecksumCollectionDiff()
      : this(null, null, DiffResult.Unknown)
    {
    }

  }  // end of class ChecksumCollectionDiff
}
