namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Ordered list of VEHICLE-CONNECTOR-PIN-LINK elements; elements added take the list as parent.
    /// </summary>
    public class VVehicleConnectorPinLinkCollection : VOdxElementCollection<VVehicleConnectorPinLink>
    {
        public VVehicleConnectorPinLinkCollection(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitVehicleConnectorPinLinkCollection(this); }
    }
}
