/*
 * Holds a left and a right VVehicleInfoSpec with a DiffResult on a QualifiedDiff base and forwards
 * visits. The diff-model visitor gets this object, and the element visitor gets the right spec for
 * Added and the left spec for any other result.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for vehicle info spec
    /// </summary>
    public class VehicleInfoSpecDiff : QualifiedDiff, IDiffElement
    {
        /// <summary>
        /// Hides the base Left, so the typed view is reached only through a VehicleInfoSpecDiff
        /// reference. A null or differently typed mLeft reads as null through the as cast.
        /// </summary>
        public new VVehicleInfoSpec Left
        {
            get { return mLeft as VVehicleInfoSpec; }
            set { mLeft = value; }
        }

        public new VVehicleInfoSpec Right
        {
            get { return mRight as VVehicleInfoSpec; }
            set { mRight = value; }
        }

        public VehicleInfoSpecDiff(VVehicleInfoSpec left, VVehicleInfoSpec right, DiffResult result)
            : base(left, right, result)
        {
        }

        /// <summary>
        /// Uses DiffResult.Unknown as the starting result. A known result needs the three-argument
        /// constructor.
        /// </summary>
        public VehicleInfoSpecDiff(VVehicleInfoSpec left, VVehicleInfoSpec right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private VehicleInfoSpecDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitVehicleInfoSpec(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Added means only the right spec exists, so Right is visited. All other results,
            // Unknown included, visit Left.
            if (Result == DiffResult.Added)
            {
                visitor.VisitVehicleInfoSpec(Right);
            }
            else
            {
                visitor.VisitVehicleInfoSpec(Left);
            }
        }
    }
}
