/*
 * Builds the diff between two vehicle information collections. The constructor creates a DiffList
 * of item diffs and stores it in mProperties under the key "VehicleInformationCollection", and the
 * VehicleInformation property reads and replaces that entry. The diff-model visitor receives this
 * diff, while the element visitor receives the right collection when the result is Added and the
 * left collection for any other result.
 */
using System;
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff of two vehicle information collections; the item diffs are kept under the key
    /// "VehicleInformationCollection".
    /// </summary>
    public class VehicleInformationCollectionDiff : OdxElementDiff, IDiffElement
    {
        /// <summary>
        /// Returns null when mProperties is null, when the key has no entry, or when the entry is
        /// not a DiffList&lt;OdxElementDiff&gt;. The getter, the setter and the constructor share
        /// one key string, so they must stay in step.
        /// </summary>
        public DiffList<OdxElementDiff> VehicleInformation
        {
            get
            {
                IDiffElement diff = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("VehicleInformationCollection", out diff);
                }
                return diff as DiffList<OdxElementDiff>;
            }
            set { mProperties["VehicleInformationCollection"] = value; }
        }

        public new VVehicleInformationCollection Left
        {
            get { return mLeft as VVehicleInformationCollection; }
            set { mLeft = value; }
        }

        public new VVehicleInformationCollection Right
        {
            get { return mRight as VVehicleInformationCollection; }
            set { mRight = value; }
        }

        public VehicleInformationCollectionDiff(VVehicleInformationCollection left, VVehicleInformationCollection right, DiffResult result)
            : base(left, right, result)
        {
            // The count is the larger of both sides, or that of the only non-null side, or 0. For
            // example, left 7 and right 3 give 7, left null and right 2 give 2, and both null give
            // 0.
            int count = 0;
            if (left != null)
            {
                count = right != null ? Math.Max(left.Count(), right.Count()) : left.Count();
            }
            else if (right != null)
            {
                count = right.Count();
            }
            mProperties["VehicleInformationCollection"] = new DiffList<OdxElementDiff>(count);
        }

        public VehicleInformationCollectionDiff(VVehicleInformationCollection left, VVehicleInformationCollection right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        /// <summary>
        /// Both sides are null and the result is Unknown, so the stored item list is created with
        /// count 0.
        /// </summary>
        private VehicleInformationCollectionDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitVehicleInformationCollection(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Only Added visits Right. Every other result visits Left, which is null if no left
            // collection was given.
            if (Result == DiffResult.Added)
            {
                visitor.VisitVehicleInformationCollection(Right);
            }
            else
            {
                visitor.VisitVehicleInformationCollection(Left);
            }
        }
    }
}
