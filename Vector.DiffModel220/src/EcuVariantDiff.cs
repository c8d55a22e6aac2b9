/*
 * Holds the difference between two VEcuVariant elements, extending HierarchyElementDiff. It adds
 * five sub-results: DiagVariableProxyCollection, VariableGroupCollection,
 * EcuVariantPatternCollection, DynDefinedSpec and ParentRefCollection. Each is stored in the
 * inherited mProperties map under a key equal to its property name. Each getter casts the stored
 * entry to its own diff type, so an absent or mistyped entry reads as null. Typed Left and Right
 * views and two Accept overloads let a diff-model visitor or an ODX element visitor process the
 * variant.
 */
using X = Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
  #region interfaces

  #endregion

  #region implementation

  public class EcuVariantDiff : HierarchyElementDiff, IDiffElement
  {

    // "DiagVariableProxyCollection"
    public DiagVariableProxyCollectionDiff DiagVariableProxyCollection
    {
      get
      {
        // Null comes back if mProperties is null, the key is missing, or the entry is not a
        // DiagVariableProxyCollectionDiff.
        IDiffElement property = null;
        if (mProperties != null)
        {
          mProperties.TryGetValue("DiagVariableProxyCollection", out property);
        }
        return property as DiagVariableProxyCollectionDiff;
      }
      set
      {
        // The key written here must match the one the getter reads; a mismatch would make the
        // stored value unreachable through this property.
        mProperties["DiagVariableProxyCollection"] = value;
      }
    }

    // "VariableGroupCollection"
    public VariableGroupCollectionDiff VariableGroupCollection
    {
      get
      {
        IDiffElement property = null;
        if (mProperties != null)
        {
          mProperties.TryGetValue("VariableGroupCollection", out property);
        }
        return property as VariableGroupCollectionDiff;
      }
      set
      {
        mProperties["VariableGroupCollection"] = value;
      }
    }

    // "EcuVariantPatternCollection"
    public EcuVariantPatternCollectionDiff EcuVariantPatternCollection
    {
      get
      {
        IDiffElement property = null;
        if (mProperties != null)
        {
          mProperties.TryGetValue("EcuVariantPatternCollection", out property);
        }
        return property as EcuVariantPatternCollectionDiff;
      }
      set
      {
        mProperties["EcuVariantPatternCollection"] = value;
      }
    }

    // "DynDefinedSpec"
    public DynDefinedSpecDiff DynDefinedSpec
    {
      get
      {
        IDiffElement property = null;
        if (mProperties != null)
        {
          mProperties.TryGetValue("DynDefinedSpec", out property);
        }
        return property as DynDefinedSpecDiff;
      }
      set
      {
        mProperties["DynDefinedSpec"] = value;
      }
    }

    // "ParentRefCollection"
    public ParentRefCollectionDiff ParentRefCollection
    {
      get
      {
        IDiffElement property = null;
        if (mProperties != null)
        {
          mProperties.TryGetValue("ParentRefCollection", out property);
        }
        return property as ParentRefCollectionDiff;
      }
      set
      {
        mProperties["ParentRefCollection"] = value;
      }
    }


    // The "left side" of the added, removed or changed element
    // "Left"
    public X.VEcuVariant Left
    {
      // Typed view of the inherited mLeft; if mLeft holds an object of a different element type,
      // this returns null.
      get { return mLeft as X.VEcuVariant; }
      set { mLeft = value; }
    }

    // The "right side" of the added, removed or changed element
    // "Right"
    public X.VEcuVariant Right
    {
      get { return mRight as X.VEcuVariant; }
      set { mRight = value; }
    }

    /// <summary>
    /// Hands both sides and the result to HierarchyElementDiff; the Left and Right setters can
    /// later replace either side.
    /// </summary>
    public EcuVariantDiff(X.VEcuVariant left, X.VEcuVariant right, DiffResult result)
      : base(left, right, result)
    {
    }

    public EcuVariantDiff(X.VEcuVariant left, X.VEcuVariant right)
      : this(left, right, DiffResult.Unknown)
    {
    }

    private EcuVariantDiff()
      : this(null, null, DiffResult.Unknown)
    {
    }

    public override void Accept(OdxDiffModelVisitor visitor)
    {
      visitor.VisitEcuVariant(this);
    }

    public override void Accept(Vector.ODXToolset.ODX220Model.VOdxElementVisitor visitor)
    {
      // Added diffs visit Right; all other results, Unknown included, visit Left.
      if (this.Result == DiffResult.Added)
        visitor.VisitEcuVariant(this.Right);
      else
        visitor.VisitEcuVariant(this.Left);
    }

  }

  #endregion
}
