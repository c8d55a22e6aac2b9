namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Reference to a NEG-RESPONSE, held as an ODXLINK or SNREF.
    /// </summary>
    public class VNegResponseLink : VOdxElement
    {
        public VNegResponseLink(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitNegResponseLink(this); }
    }
}
