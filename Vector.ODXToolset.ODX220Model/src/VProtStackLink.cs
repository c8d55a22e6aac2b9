namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Reference to a PROT-STACK, held as an ODXLINK or SNREF.
    /// </summary>
    public class VProtStackLink : VOdxElement
    {
        public VProtStackLink(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitProtStackLink(this); }
    }
}
