namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Ordered list of VEHICLE-CONNECTOR-PIN elements; elements added take the list as parent.
    /// </summary>
    public class VVehicleConnectorPinCollection : VOdxElementCollection<VVehicleConnectorPin>
    {
        public VVehicleConnectorPinCollection(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitVehicleConnectorPinCollection(this); }
    }
}
