/*
 * Models a VEHICLE-INFORMATION with no state of its own beyond VQualified; Accept dispatches to
 * VisitVehicleInformation.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for element VEHICLE-INFORMATION.
    /// </summary>
    public class VVehicleInformation : VQualified
    {
        public VVehicleInformation(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitVehicleInformation(this); }
    }
}
