/*
 * Builds the diff between two vehicle connector collections. The constructor puts a DiffList of
 * item diffs into mProperties under the key "VehicleConnectorCollection", and the VehicleConnector
 * property reads and replaces that entry. Element visitors receive the right collection for Added
 * and the left collection for any other result, while the diff-model visitor receives the diff
 * itself.
 */
using System;
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff of two vehicle connector collections; the item diffs are kept under the key
    /// "VehicleConnectorCollection".
    /// </summary>
    public class VehicleConnectorCollectionDiff : OdxElementDiff, IDiffElement
    {
        /// <summary>
        /// Yields null if mProperties is null, if the key is missing, or if the stored value is not
        /// a DiffList&lt;OdxElementDiff&gt;. The key string has to match the constructor's exactly.
        /// </summary>
        public DiffList<OdxElementDiff> VehicleConnector
        {
            get
            {
                IDiffElement diff = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("VehicleConnectorCollection", out diff);
                }
                return diff as DiffList<OdxElementDiff>;
            }
            set { mProperties["VehicleConnectorCollection"] = value; }
        }

        public new VVehicleConnectorCollection Left
        {
            get { return mLeft as VVehicleConnectorCollection; }
            set { mLeft = value; }
        }

        public new VVehicleConnectorCollection Right
        {
            get { return mRight as VVehicleConnectorCollection; }
            set { mRight = value; }
        }

        public VehicleConnectorCollectionDiff(VVehicleConnectorCollection left, VVehicleConnectorCollection right, DiffResult result)
            : base(left, right, result)
        {
            // The count is the larger of the two counts, or the count of the only non-null side,
            // or 0. For example, left 5 and right 5 give 5, left 8 with right null gives 8, and
            // both null give 0.
            int count = 0;
            if (left != null)
            {
                count = right != null ? Math.Max(left.Count(), right.Count()) : left.Count();
            }
            else if (right != null)
            {
                count = right.Count();
            }
            mProperties["VehicleConnectorCollection"] = new DiffList<OdxElementDiff>(count);
        }

        public VehicleConnectorCollectionDiff(VVehicleConnectorCollection left, VVehicleConnectorCollection right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        /// <summary>
        /// Both sides are null and the result is Unknown, so the item list is created with count 0.
        /// </summary>
        private VehicleConnectorCollectionDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitVehicleConnectorCollection(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Only Added visits Right. Any other result visits Left, which is null when no left
            // collection was supplied.
            if (Result == DiffResult.Added)
            {
                visitor.VisitVehicleConnectorCollection(Right);
            }
            else
            {
                visitor.VisitVehicleConnectorCollection(Left);
            }
        }
    }
}
