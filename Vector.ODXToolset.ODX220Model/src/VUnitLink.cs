namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Reference to a UNIT, held as an ODXLINK or SNREF.
    /// </summary>
    public class VUnitLink : VOdxElement
    {
        public VUnitLink(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitUnitLink(this); }
    }
}
