/*
 * Model node for a VEHICLE-MODEL element; it adds nothing to VInfoComponent beyond sending
 * visitors to VisitVehicleModel.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for element VEHICLE-MODEL.
    /// </summary>
    public class VVehicleModel : VInfoComponent
    {
        public VVehicleModel(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitVehicleModel(this); }
    }
}
