/*
 * Holds a left and a right VVehicleConnectorPin with a DiffResult on a QualifiedDiff base. The
 * diff-model visitor gets the diff itself, while the element visitor gets the right pin for Added
 * and the left pin for every other result.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for vehicle connector pin
    /// </summary>
    public class VehicleConnectorPinDiff : QualifiedDiff, IDiffElement
    {
        /// <summary>
        /// Typed view hiding the base Left. It reads mLeft through an as cast, so a null or
        /// differently typed value comes back as null, and base-typed references still reach the
        /// base property.
        /// </summary>
        public new VVehicleConnectorPin Left
        {
            get { return mLeft as VVehicleConnectorPin; }
            set { mLeft = value; }
        }

        public new VVehicleConnectorPin Right
        {
            get { return mRight as VVehicleConnectorPin; }
            set { mRight = value; }
        }

        public VehicleConnectorPinDiff(VVehicleConnectorPin left, VVehicleConnectorPin right, DiffResult result)
            : base(left, right, result)
        {
        }

        /// <summary>
        /// Starts with DiffResult.Unknown. A known result needs the three-argument constructor.
        /// </summary>
        public VehicleConnectorPinDiff(VVehicleConnectorPin left, VVehicleConnectorPin right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private VehicleConnectorPinDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitVehicleConnectorPin(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Added means only the right pin exists, so Right is visited. All other results visit
            // Left.
            if (Result == DiffResult.Added)
            {
                visitor.VisitVehicleConnectorPin(Right);
            }
            else
            {
                visitor.VisitVehicleConnectorPin(Left);
            }
        }
    }
}
