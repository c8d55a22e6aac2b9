namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Ordered list of VEHICLE-INFO-SPEC elements; elements added take the list as parent.
    /// </summary>
    public class VVehicleInfoSpecCollection : VOdxElementCollection<VVehicleInfoSpec>
    {
        public VVehicleInfoSpecCollection(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitVehicleInfoSpecCollection(this); }
    }
}
