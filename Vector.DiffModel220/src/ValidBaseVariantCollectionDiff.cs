/*
 * Compares two versions of a valid base variant collection, keeping them in the inherited left and
 * right fields while child diffs gather in a list held in the inherited property map under a fixed
 * key. Construction creates that list before any caller fills it, and the Accept overloads
 * dispatch either this diff or one compared element to a visitor.
 */
using System;
using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
  public class ValidBaseVariantCollectionDiff : OdxElementDiff, IDiffElement
  {
    public DiffList<OdxElementDiff> ValidBaseVariant
    {
      get
      {
        IDiffElement diffElement = (IDiffElement) null;
        // The as cast makes the getter return null rather than throw when the stored entry is of
        // another type.
        if (this.mProperties != null)
          this.mProperties.TryGetValue("ValidBaseVariantCollection", out diffElement);
        return diffElement as DiffList<OdxElementDiff>;
      }
      set
      {
        this.mProperties["ValidBaseVariantCollection"] = (IDiffElement) value;
      }
    }

    public VValidBaseVariantCollection Left
    {
      get
      {
        // Yields null if the base field holds an element that is not this collection type.
        return this.mLeft as VValidBaseVariantCollection;
      }
      set
      {
        this.mLeft = (VOdxElement) value;
      }
    }

    public VValidBaseVariantCollection Right
    {
      get
      {
        return this.mRight as VValidBaseVariantCollection;
      }
      set
      {
        this.mRight = (VOdxElement) value;
      }
    }

    public ValidBaseVariantCollectionDiff(VValidBaseVariantCollection left, VValidBaseVariantCollection right, DiffResult result)
      : base((VOdxElement) left, (VOdxElement) right, result)
    {
      // With 4 items on the left and 2 on the right the list starts at capacity 4; a null side is
      // skipped.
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
      this.mProperties["ValidBaseVariantCollection"] = (IDiffElement) new DiffList<OdxElementDiff>(capacity);
    }

    public override void Accept(OdxDiffModelVisitor visitor)
    {
      visitor.VisitValidBaseVariantCollection(this);
    }

    public override void Accept(VOdxElementVisitor visitor)
    {
      // Added means only the right side exists, so Right is visited; otherwise Left is.
      if (this.Result == DiffResult.Added)
        visitor.VisitValidBaseVariantCollection(this.Right);
      else
        visitor.VisitValidBaseVariantCollection(this.Left);
    }

    /// <summary>
    /// Leaves the result as Unknown.
    /// </summary>
    public ValidBaseVariantCollectionDiff(VValidBaseVariantCollection left, VValidBaseVariantCollection right)
      : this(left, right, DiffResult.Unknown)
    {
    }

    private ValidBaseVariantCollectionDiff()
      : this((VValidBaseVariantCollection) null, (VValidBaseVariantCollection) null, DiffResult.Unknown)
    {
    }
  }
}
