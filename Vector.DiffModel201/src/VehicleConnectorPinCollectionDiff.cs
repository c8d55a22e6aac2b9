/*
 * Builds the diff between two vehicle connector pin collections. The constructor places a DiffList
 * of item diffs in mProperties under the key "VehicleConnectorPinCollection", and the
 * VehicleConnectorPin property reads and replaces that same entry. For the element visitor, Added
 * selects the right collection and any other result selects the left; the diff-model visitor
 * receives this object.
 */
using System;
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff of two vehicle connector pin collections; the item diffs are kept under the key
    /// "VehicleConnectorPinCollection".
    /// </summary>
    public class VehicleConnectorPinCollectionDiff : OdxElementDiff, IDiffElement
    {
        /// <summary>
        /// Returns null when mProperties is null, when the key is not present, or when the stored
        /// value is not a DiffList&lt;OdxElementDiff&gt;. The getter, the setter and the
        /// constructor must all use the same key string.
        /// </summary>
        public DiffList<OdxElementDiff> VehicleConnectorPin
        {
            get
            {
                IDiffElement diff = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("VehicleConnectorPinCollection", out diff);
                }
                return diff as DiffList<OdxElementDiff>;
            }
            set { mProperties["VehicleConnectorPinCollection"] = value; }
        }

        public new VVehicleConnectorPinCollection Left
        {
            get { return mLeft as VVehicleConnectorPinCollection; }
            set { mLeft = value; }
        }

        public new VVehicleConnectorPinCollection Right
        {
            get { return mRight as VVehicleConnectorPinCollection; }
            set { mRight = value; }
        }

        public VehicleConnectorPinCollectionDiff(VVehicleConnectorPinCollection left, VVehicleConnectorPinCollection right, DiffResult result)
            : base(left, right, result)
        {
            // Uses the larger count when both sides are non-null, otherwise the non-null side's
            // count, otherwise 0. For example, left 4 and right 1 give 4, left null and right 9
            // give 9, and both null give 0.
            int count = 0;
            if (left != null)
            {
                count = right != null ? Math.Max(left.Count(), right.Count()) : left.Count();
            }
            else if (right != null)
            {
                count = right.Count();
            }
            mProperties["VehicleConnectorPinCollection"] = new DiffList<OdxElementDiff>(count);
        }

        public VehicleConnectorPinCollectionDiff(VVehicleConnectorPinCollection left, VVehicleConnectorPinCollection right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        /// <summary>
        /// Both sides are null and the result is Unknown, so the constructor stores an item list
        /// created with count 0.
        /// </summary>
        private VehicleConnectorPinCollectionDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitVehicleConnectorPinCollection(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Only Added visits Right. Every other result visits Left, which is null if the diff
            // has no left collection.
            if (Result == DiffResult.Added)
            {
                visitor.VisitVehicleConnectorPinCollection(Right);
            }
            else
            {
                visitor.VisitVehicleConnectorPinCollection(Left);
            }
        }
    }
}
