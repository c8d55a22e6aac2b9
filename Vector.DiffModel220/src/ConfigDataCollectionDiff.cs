/*
 * Compares a left and right config-data collection, holding child diffs in a list kept in the base
 * property map under "ConfigDataCollection", which the constructor creates and the ConfigData
 * property reads or replaces. Accept passes either the diff itself or one side to a visitor.
 */
using System.Linq;
using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
  public class ConfigDataCollectionDiff : OdxElementDiff, IDiffElement
  {
    public DiffList<OdxElementDiff> ConfigData
    {
      get
      {
        // Yields null if the map is absent, the key is missing or the stored value is another
        // element type.
        IDiffElement diffElement = (IDiffElement) null;
        if (this.mProperties != null)
          this.mProperties.TryGetValue("ConfigDataCollection", out diffElement);
        return diffElement as DiffList<OdxElementDiff>;
      }
      set
      {
        this.mProperties["ConfigDataCollection"] = (IDiffElement) value;
      }
    }

    public VConfigDataCollection Left
    {
      get
      {
        return this.mLeft as VConfigDataCollection;
      }
      set
      {
        this.mLeft = (VOdxElement) value;
      }
    }

    public VConfigDataCollection Right
    {
      get
      {
        return this.mRight as VConfigDataCollection;
      }
      set
      {
        this.mRight = (VOdxElement) value;
      }
    }

    public ConfigDataCollectionDiff(VConfigDataCollection left, VConfigDataCollection right, DiffResult result)
      : base((VOdxElement) left, (VOdxElement) right, result)
    {
      // Capacity counts VOdxElement items: with 4 on the left and 2 on the right it is 4, and a
      // null side adds nothing.
      int capacity = 0;
      if (left != null)
      {
        if (right != null)
          capacity = System.Math.Max(left.Count<VOdxElement>(), right.Count<VOdxElement>());
        else
          capacity = left.Count<VOdxElement>();
      }
      else if (right != null)
        capacity = right.Count<VOdxElement>();
      this.mProperties["ConfigDataCollection"] = (IDiffElement) new DiffList<OdxElementDiff>(capacity);
    }

    public override void Accept(OdxDiffModelVisitor visitor)
    {
      visitor.VisitConfigDataCollection(this);
    }

    public override void Accept(VOdxElementVisitor visitor)
    {
      // Added diffs visit Right; any other result visits Left.
      if (this.Result == DiffResult.Added)
        visitor.VisitConfigDataCollection(this.Right);
      else
        visitor.VisitConfigDataCollection(this.Left);
    }

    public ConfigDataCollectionDiff(VConfigDataCollection left, VConfigDataCollection right)
      : this(left, right, DiffResult.Unknown)
    {
    }

    /// <summary>
    /// Builds an empty diff with both sides null, an Unknown result and a zero-capacity list.
    /// </summary>
    private ConfigDataCollectionDiff()
      : this((VConfigDataCollection) null, (VConfigDataCollection) null, DiffResult.Unknown)
    {
    }
  }
}
