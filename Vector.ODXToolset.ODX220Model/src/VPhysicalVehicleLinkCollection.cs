namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Ordered list of PHYSICAL-VEHICLE-LINK elements; elements added take the list as parent.
    /// </summary>
    public class VPhysicalVehicleLinkCollection : VOdxElementCollection<VPhysicalVehicleLink>
    {
        public VPhysicalVehicleLinkCollection(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitPhysicalVehicleLinkCollection(this); }
    }
}
