namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Reference to a GLOBAL-NEG-RESPONSE, held as an ODXLINK or SNREF.
    /// </summary>
    public class VGlobalNegResponseLink : VOdxElement
    {
        public VGlobalNegResponseLink(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitGlobalNegResponseLink(this); }
    }
}
