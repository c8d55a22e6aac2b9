using System;
using System.Linq;
using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
  /// <summary>
  /// This class d compares 2 single <c>ByteStreamCollections</c>, one <c>left</c>(before version), 
  /// one <c>right</c>(after version).
  /// </summary>
  public class ByteStreamCollectionDiff : OdxElementDiff
  {

    /// <summary>
    /// The list that stores the diffs of the collection entries.
    /// </summary>
    public DiffList<OdxElementDiff> ByteStream
    {
      get
      {
        // Stays null when the property map is absent or holds no entry under this key.
        IDiffElement __deref = null;
        if (null != this.mProperties)
        {
          this.mProperties.TryGetValue("ByteStreamCollection", out __deref);
        }
        // The "as" cast yields null rather than throwing if the stored element is not a DiffList
        // of OdxElementDiff.
        return __deref as DiffList<OdxElementDiff>; ;
      }
      set
      {
        this.mProperties["ByteStreamCollection"] = value;
      }
    }


    /// <summary>
    /// Returns the value specified by the left part of <c>Diff</c>
    /// </summary>
    public VByteStreamCollection Left
    {
      get { return mLeft as VByteStreamCollection; }
      set { mLeft = value; }
    }

    /// <summary>
    /// Returns the value specified by the right part of <c>Diff</c>
    /// </summary>
    public VByteStreamCollection Right
    {
      get { return mRight as VByteStreamCollection; }
      set { mRight = value; }
    }


    /// <summary>
    /// Initializes a new instance of the <c>ByteStreamCollectionDiff</c> class that forms a diff.
    /// </summary>
    /// <param name="left">Left Element in the <c>Diff</c> pair</param>
    /// <param name="right">Right element in the <c>Diff</c>pair</param>
    /// <param name="result">The result of comparison between left element and right element</param>
    public ByteStreamCollectionDiff(VByteStreamCollection left, VByteStreamCollection right, DiffResult result)
      : base(left, right, result)
    {

      // The list is sized to the larger of the two collections, so every entry position on either
      // side has a slot. For example, 3 entries on the left and 5 on the right give 5; with both
      // sides null the size stays 0.
      int iByteStreamCollectionSize = 0;

      if (null != left)
      {
        if (null != right)
        {
          // Count() enumerates the collection through LINQ, which may walk every entry.
          iByteStreamCollectionSize = Math.Max(left.Count(), right.Count());
        }
        else
        {
          iByteStreamCollectionSize = left.Count();
        }
      }
      else
      {
        if (null != right)
        {
          iByteStreamCollectionSize = right.Count();
        }

      }


      // The key must match the one the ByteStream property reads and writes, or the getter returns
      // null.
      mProperties["ByteStreamCollection"] = new DiffList<OdxElementDiff>(iByteStreamCollectionSize);

    }


    /// <summary>
    /// Accept a diff visitor
    /// </summary>
    /// <param name="visitor">The diff visitor</param>
    public override void Accept(OdxDiffModelVisitor visitor)
    {
      visitor.VisitByteStreamCollection(this);
    }


    /// <summary>
    /// Accept an Odx visitor
    /// </summary>
    /// <param name="visitor">The Odx visitor</param>
    public override void Accept(VOdxElementVisitor visitor)
    {
      // An added element exists only in the after version, so Right is visited. Every other
      // result, Unknown included, visits Left, which is null when only Right was given.
      if (Result == DiffResult.Added)
      {
        visitor.VisitByteStreamCollection(Right);
      }
      else
      {
        visitor.VisitByteStreamCollection(Left);
      }
    }



    /// <summary>
    /// Initializes a new instance of the <c>ByteStreamCollectionDiff</c> class that forms a diff.
    /// </summary>
    /// <param name="left">Left Element in the <c>Diff</c> pair</param>
    /// <param name="right">Right element in the <c>Diff</c>pair</param>
    public ByteStreamCollectionDiff(VByteStreamCollection left, VByteStreamCollection right)
      : this(left, right, DiffResult.Unknown)
    {
    }

    /// <summary>
    /// Initializes a new instance of the <c>ByteStreamCollectionDiff</c> class.
    /// The default constructor is prohibited from being used.
    /// </summary>
    private ByteStreamCollectionDiff()
      : this(null, null, DiffResult.Unknown)
    {
    }

  }  // end of class ByteStreamCollectionDiff
}
