namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Reference to a PHYSICAL-DIMENSION, held as an ODXLINK or SNREF.
    /// </summary>
    public class VPhysicalDimensionLink : VOdxElement
    {
        public VPhysicalDimensionLink(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitPhysicalDimensionLink(this); }
    }
}
