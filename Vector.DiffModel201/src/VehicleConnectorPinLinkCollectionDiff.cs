/*
 * Builds the diff between two vehicle connector pin link collections. The constructor creates a
 * DiffList of item diffs and files it in mProperties under the key
 * "VehicleConnectorPinLinkCollection", and the VehicleConnectorPinLink property reads and replaces
 * that entry. The diff-model visitor receives this object, and the element visitor receives the
 * right collection for Added and the left one for any other result.
 */
using System;
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff of two vehicle connector pin link collections; the item diffs are kept under the key
    /// "VehicleConnectorPinLinkCollection".
    /// </summary>
    public class VehicleConnectorPinLinkCollectionDiff : OdxElementDiff, IDiffElement
    {
        /// <summary>
        /// Gives null if mProperties is null, if the key has no entry, or if the entry is not a
        /// DiffList&lt;OdxElementDiff&gt;. Renaming the key in one place but not in the constructor
        /// would make this getter return null.
        /// </summary>
        public DiffList<OdxElementDiff> VehicleConnectorPinLink
        {
            get
            {
                IDiffElement diff = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("VehicleConnectorPinLinkCollection", out diff);
                }
                return diff as DiffList<OdxElementDiff>;
            }
            set { mProperties["VehicleConnectorPinLinkCollection"] = value; }
        }

        public new VVehicleConnectorPinLinkCollection Left
        {
            get { return mLeft as VVehicleConnectorPinLinkCollection; }
            set { mLeft = value; }
        }

        public new VVehicleConnectorPinLinkCollection Right
        {
            get { return mRight as VVehicleConnectorPinLinkCollection; }
            set { mRight = value; }
        }

        public VehicleConnectorPinLinkCollectionDiff(VVehicleConnectorPinLinkCollection left, VVehicleConnectorPinLinkCollection right, DiffResult result)
            : base(left, right, result)
        {
            // The count comes from the larger side when both exist, else from the single non-null
            // side, else it is 0. For example, left 6 and right 2 give 6, left 3 with right null
            // gives 3, and both null give 0.
            int count = 0;
            if (left != null)
            {
                count = right != null ? Math.Max(left.Count(), right.Count()) : left.Count();
            }
            else if (right != null)
            {
                count = right.Count();
            }
            mProperties["VehicleConnectorPinLinkCollection"] = new DiffList<OdxElementDiff>(count);
        }

        public VehicleConnectorPinLinkCollectionDiff(VVehicleConnectorPinLinkCollection left, VVehicleConnectorPinLinkCollection right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        /// <summary>
        /// Both sides are null with result Unknown, so the item list is created with count 0.
        /// </summary>
        private VehicleConnectorPinLinkCollectionDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitVehicleConnectorPinLinkCollection(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Only Added visits Right. Every other result visits Left, which is null for a diff
            // built with no left collection.
            if (Result == DiffResult.Added)
            {
                visitor.VisitVehicleConnectorPinLinkCollection(Right);
            }
            else
            {
                visitor.VisitVehicleConnectorPinLinkCollection(Left);
            }
        }
    }
}
