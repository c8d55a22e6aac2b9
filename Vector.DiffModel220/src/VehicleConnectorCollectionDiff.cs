/*
 * Captures how two versions of a vehicle connector collection differ, storing the versions in the
 * inherited left and right fields and collecting child diffs in a list placed in the inherited
 * property map under a fixed key. The constructor creates that list up front, and the two Accept
 * overloads hand either this diff or one compared collection to the matching visitor method.
 */
using System;
using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
  public class VehicleConnectorCollectionDiff : OdxElementDiff, IDiffElement
  {
    public DiffList<OdxElementDiff> VehicleConnector
    {
      get
      {
        // Gives null when the map is absent, the key is missing or the entry is not that list
        // type.
        IDiffElement diffElement = (IDiffElement) null;
        if (this.mProperties != null)
          this.mProperties.TryGetValue("VehicleConnectorCollection", out diffElement);
        return diffElement as DiffList<OdxElementDiff>;
      }
      set
      {
        // Uses the same key as the getter and constructor, so the getter sees whatever list is
        // assigned here.
        this.mProperties["VehicleConnectorCollection"] = (IDiffElement) value;
      }
    }

    public VVehicleConnectorCollection Left
    {
      get
      {
        return this.mLeft as VVehicleConnectorCollection;
      }
      set
      {
        this.mLeft = (VOdxElement) value;
      }
    }

    public VVehicleConnectorCollection Right
    {
      get
      {
        return this.mRight as VVehicleConnectorCollection;
      }
      set
      {
        this.mRight = (VOdxElement) value;
      }
    }

    public VehicleConnectorCollectionDiff(VVehicleConnectorCollection left, VVehicleConnectorCollection right, DiffResult result)
      : base((VOdxElement) left, (VOdxElement) right, result)
    {
      // Capacity follows the larger collection: left 2 and right 7 give 7; a lone side gives its
      // count; no sides give 0.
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
      this.mProperties["VehicleConnectorCollection"] = (IDiffElement) new DiffList<OdxElementDiff>(capacity);
    }

    public override void Accept(OdxDiffModelVisitor visitor)
    {
      visitor.VisitVehicleConnectorCollection(this);
    }

    public override void Accept(VOdxElementVisitor visitor)
    {
      // Only an Added result visits Right; all other results visit Left.
      if (this.Result == DiffResult.Added)
        visitor.VisitVehicleConnectorCollection(this.Right);
      else
        visitor.VisitVehicleConnectorCollection(this.Left);
    }

    /// <summary>
    /// Leaves the result as Unknown.
    /// </summary>
    public VehicleConnectorCollectionDiff(VVehicleConnectorCollection left, VVehicleConnectorCollection right)
      : this(left, right, DiffResult.Unknown)
    {
    }

    private VehicleConnectorCollectionDiff()
      : this((VVehicleConnectorCollection) null, (VVehicleConnectorCollection) null, DiffResult.Unknown)
    {
    }
  }
}
