/*
 * Keeps the two VVehicleType sides of a comparison and its DiffResult on the QualifiedDiff base.
 * It passes either itself to a diff-model visitor, or the side chosen by the result to an element
 * visitor.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for vehicle type
    /// </summary>
    public class VehicleTypeDiff : QualifiedDiff, IDiffElement
    {
        public new VVehicleType Left
        {
            get { return mLeft as VVehicleType; }
            set { mLeft = value; }
        }

        public new VVehicleType Right
        {
            get { return mRight as VVehicleType; }
            set { mRight = value; }
        }

        public VehicleTypeDiff(VVehicleType left, VVehicleType right, DiffResult result)
            : base(left, right, result)
        {
        }

        public VehicleTypeDiff(VVehicleType left, VVehicleType right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        /// <summary>
        /// Leaves both sides null with result Unknown; being private, only code inside this class
        /// can call it.
        /// </summary>
        private VehicleTypeDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitVehicleType(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Added picks Right, every other result picks Left.
            if (Result == DiffResult.Added)
            {
                visitor.VisitVehicleType(Right);
            }
            else
            {
                visitor.VisitVehicleType(Left);
            }
        }
    }
}
