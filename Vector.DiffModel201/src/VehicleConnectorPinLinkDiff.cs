/*
 * Pairs a left and a right VVehicleConnectorPinLink with a DiffResult and routes visitors. The
 * diff-model visitor is given this diff, and the element visitor is given the right link when the
 * result is Added and the left link otherwise.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for vehicle connector pin link
    /// </summary>
    public class VehicleConnectorPinLinkDiff : OdxElementDiff, IDiffElement
    {
        /// <summary>
        /// Hides the base Left with a typed view. The as cast returns null when mLeft is null or is
        /// not a VVehicleConnectorPinLink, and the setter stores the value unchanged.
        /// </summary>
        public new VVehicleConnectorPinLink Left
        {
            get { return mLeft as VVehicleConnectorPinLink; }
            set { mLeft = value; }
        }

        public new VVehicleConnectorPinLink Right
        {
            get { return mRight as VVehicleConnectorPinLink; }
            set { mRight = value; }
        }

        public VehicleConnectorPinLinkDiff(VVehicleConnectorPinLink left, VVehicleConnectorPinLink right, DiffResult result)
            : base(left, right, result)
        {
        }

        /// <summary>
        /// Chains with DiffResult.Unknown, so any other result must be supplied through the
        /// three-argument constructor.
        /// </summary>
        public VehicleConnectorPinLinkDiff(VVehicleConnectorPinLink left, VVehicleConnectorPinLink right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private VehicleConnectorPinLinkDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitVehicleConnectorPinLink(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Right is visited only for Added. Unknown and all other results visit Left, even when
            // it is null.
            if (Result == DiffResult.Added)
            {
                visitor.VisitVehicleConnectorPinLink(Right);
            }
            else
            {
                visitor.VisitVehicleConnectorPinLink(Left);
            }
        }
    }
}
