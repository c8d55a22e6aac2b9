/*
 * Builds the diff between two vehicle info spec collections. The constructor stores a DiffList of
 * item diffs in mProperties under the key "VehicleInfoSpecCollection", and the VehicleInfoSpec
 * property reads and replaces that same entry. Element visitors get the right collection for Added
 * and the left collection otherwise, while the diff-model visitor gets the diff.
 */
using System;
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff of two vehicle info spec collections; the item diffs are kept under the key
    /// "VehicleInfoSpecCollection".
    /// </summary>
    public class VehicleInfoSpecCollectionDiff : OdxElementDiff, IDiffElement
    {
        /// <summary>
        /// Null results when mProperties is null, when the key is absent, or when the stored value
        /// is not a DiffList&lt;OdxElementDiff&gt;. The key string matches the one the constructor
        /// writes.
        /// </summary>
        public DiffList<OdxElementDiff> VehicleInfoSpec
        {
            get
            {
                IDiffElement diff = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("VehicleInfoSpecCollection", out diff);
                }
                return diff as DiffList<OdxElementDiff>;
            }
            set { mProperties["VehicleInfoSpecCollection"] = value; }
        }

        public new VVehicleInfoSpecCollection Left
        {
            get { return mLeft as VVehicleInfoSpecCollection; }
            set { mLeft = value; }
        }

        public new VVehicleInfoSpecCollection Right
        {
            get { return mRight as VVehicleInfoSpecCollection; }
            set { mRight = value; }
        }

        public VehicleInfoSpecCollectionDiff(VVehicleInfoSpecCollection left, VVehicleInfoSpecCollection right, DiffResult result)
            : base(left, right, result)
        {
            // Takes the larger count when both sides exist, else the count of the non-null side,
            // else 0. For example, left 1 and right 4 give 4, left 2 with right null gives 2, and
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
            mProperties["VehicleInfoSpecCollection"] = new DiffList<OdxElementDiff>(count);
        }

        public VehicleInfoSpecCollectionDiff(VVehicleInfoSpecCollection left, VVehicleInfoSpecCollection right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        /// <summary>
        /// Both sides are null and the result is Unknown, so the item list is created with count 0.
        /// </summary>
        private VehicleInfoSpecCollectionDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitVehicleInfoSpecCollection(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Only Added visits Right. Any other result visits Left, which is null when the diff
            // was built with no left collection.
            if (Result == DiffResult.Added)
            {
                visitor.VisitVehicleInfoSpecCollection(Right);
            }
            else
            {
                visitor.VisitVehicleInfoSpecCollection(Left);
            }
        }
    }
}
