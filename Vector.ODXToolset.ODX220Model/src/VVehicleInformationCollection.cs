namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Ordered list of VEHICLE-INFORMATION elements; elements added take the list as parent.
    /// </summary>
    public class VVehicleInformationCollection : VOdxElementCollection<VVehicleInformation>
    {
        public VVehicleInformationCollection(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitVehicleInformationCollection(this); }
    }
}
