namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Reference to a PHYSICAL-VEHICLE-LINK, held as an ODXLINK or SNREF.
    /// </summary>
    public class VPhysicalVehicleLinkLink : VOdxElement
    {
        public VPhysicalVehicleLinkLink(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitPhysicalVehicleLinkLink(this); }
    }
}
