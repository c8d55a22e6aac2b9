/*
 * Pairs a left and a right VVehicleInformation with a DiffResult and dispatches visits in two
 * ways. A diff-model visitor receives this diff object. An element visitor receives one of the two
 * compared elements, picked by the result.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for vehicle information
    /// </summary>
    public class VehicleInformationDiff : QualifiedDiff, IDiffElement
    {
        public new VVehicleInformation Left
        {
            // The as cast gives null when the stored left object is null or is not a
            // VVehicleInformation, instead of throwing.
            get { return mLeft as VVehicleInformation; }
            set { mLeft = value; }
        }

        public new VVehicleInformation Right
        {
            get { return mRight as VVehicleInformation; }
            set { mRight = value; }
        }

        public VehicleInformationDiff(VVehicleInformation left, VVehicleInformation right, DiffResult result)
            : base(left, right, result)
        {
        }

        public VehicleInformationDiff(VVehicleInformation left, VVehicleInformation right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private VehicleInformationDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitVehicleInformation(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Only an Added diff hands over Right; Removed, Unknown and every other result hand
            // over Left.
            if (Result == DiffResult.Added)
            {
                visitor.VisitVehicleInformation(Right);
            }
            else
            {
                visitor.VisitVehicleInformation(Left);
            }
        }
    }
}
