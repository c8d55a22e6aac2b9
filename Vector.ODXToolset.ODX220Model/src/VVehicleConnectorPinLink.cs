namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Reference to a VEHICLE-CONNECTOR-PIN, held as an ODXLINK or SNREF.
    /// </summary>
    public class VVehicleConnectorPinLink : VOdxElement
    {
        public VVehicleConnectorPinLink(VOdxElement iParent)
            : base(iParent)
        {
        }

        public VVehicleConnectorPinLink Clone(VOdxElement iParent) { return (VVehicleConnectorPinLink)CloneTo(iParent); }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitVehicleConnectorPinLink(this); }
    }
}
