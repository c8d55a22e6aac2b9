/*
 * Pairs a left and a right VVehicleConnector with a DiffResult on a QualifiedDiff base and
 * dispatches both visitor kinds. Element visitors see the right connector when the result is Added
 * and the left connector otherwise.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for vehicle connector
    /// </summary>
    public class VehicleConnectorDiff : QualifiedDiff, IDiffElement
    {
        /// <summary>
        /// Hides the base Left, so this typed view applies only through a VehicleConnectorDiff
        /// reference. The as cast returns null when mLeft is null or holds another type.
        /// </summary>
        public new VVehicleConnector Left
        {
            get { return mLeft as VVehicleConnector; }
            set { mLeft = value; }
        }

        public new VVehicleConnector Right
        {
            get { return mRight as VVehicleConnector; }
            set { mRight = value; }
        }

        public VehicleConnectorDiff(VVehicleConnector left, VVehicleConnector right, DiffResult result)
            : base(left, right, result)
        {
        }

        /// <summary>
        /// Chains with DiffResult.Unknown, so a concrete result must be passed to the
        /// three-argument constructor.
        /// </summary>
        public VehicleConnectorDiff(VVehicleConnector left, VVehicleConnector right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private VehicleConnectorDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitVehicleConnector(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Right is chosen only for Added. Every other result, Unknown included, visits Left.
            if (Result == DiffResult.Added)
            {
                visitor.VisitVehicleConnector(Right);
            }
            else
            {
                visitor.VisitVehicleConnector(Left);
            }
        }
    }
}
