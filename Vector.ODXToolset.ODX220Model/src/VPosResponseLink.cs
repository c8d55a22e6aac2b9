namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Reference to a POS-RESPONSE, held as an ODXLINK or SNREF.
    /// </summary>
    public class VPosResponseLink : VOdxElement
    {
        public VPosResponseLink(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitPosResponseLink(this); }
    }
}
