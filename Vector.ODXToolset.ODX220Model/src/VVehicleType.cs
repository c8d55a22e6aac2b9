/*
 * Model node for a VEHICLE-TYPE element; it adds nothing to VInfoComponent beyond sending visitors
 * to VisitVehicleType.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for element VEHICLE-TYPE.
    /// </summary>
    public class VVehicleType : VInfoComponent
    {
        public VVehicleType(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitVehicleType(this); }
    }
}
