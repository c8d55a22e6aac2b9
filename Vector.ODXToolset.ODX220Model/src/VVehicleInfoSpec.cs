/*
 * Models a VEHICLE-INFO-SPEC with no state of its own beyond VOdxCategory; Accept dispatches to
 * VisitVehicleInfoSpec.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for element VEHICLE-INFO-SPEC.
    /// </summary>
    public class VVehicleInfoSpec : VOdxCategory
    {
        public VVehicleInfoSpec(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitVehicleInfoSpec(this); }
    }
}
