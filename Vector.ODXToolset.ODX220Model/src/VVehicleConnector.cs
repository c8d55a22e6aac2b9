/*
 * Models a VEHICLE-CONNECTOR with no state of its own beyond VQualified; Accept dispatches to
 * VisitVehicleConnector.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for element VEHICLE-CONNECTOR.
    /// </summary>
    public class VVehicleConnector : VQualified
    {
        public VVehicleConnector(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitVehicleConnector(this); }
    }
}
