namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Ordered list of VEHICLE-CONNECTOR elements; elements added take the list as parent.
    /// </summary>
    public class VVehicleConnectorCollection : VOdxElementCollection<VVehicleConnector>
    {
        public VVehicleConnectorCollection(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitVehicleConnectorCollection(this); }
    }
}
