/*
 * Holds the left and right VVehicleModel of a comparison together with its DiffResult and routes
 * visits. An OdxDiffModelVisitor is given the diff itself, while a VOdxElementVisitor is given the
 * compared element from one side.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for vehicle model
    /// </summary>
    public class VehicleModelDiff : QualifiedDiff, IDiffElement
    {
        public new VVehicleModel Left
        {
            // Reads the base field mLeft through an as cast, so a null or differently typed value
            // comes back as null.
            get { return mLeft as VVehicleModel; }
            set { mLeft = value; }
        }

        public new VVehicleModel Right
        {
            get { return mRight as VVehicleModel; }
            set { mRight = value; }
        }

        public VehicleModelDiff(VVehicleModel left, VVehicleModel right, DiffResult result)
            : base(left, right, result)
        {
        }

        public VehicleModelDiff(VVehicleModel left, VVehicleModel right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private VehicleModelDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitVehicleModel(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // An Added result visits Right; all other results visit Left, so the visitor gets
            // whatever that property returns.
            if (Result == DiffResult.Added)
            {
                visitor.VisitVehicleModel(Right);
            }
            else
            {
                visitor.VisitVehicleModel(Left);
            }
        }
    }
}
