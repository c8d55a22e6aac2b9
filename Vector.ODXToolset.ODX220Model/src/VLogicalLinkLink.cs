namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Reference to a LOGICAL-LINK, held as an ODXLINK or SNREF.
    /// </summary>
    public class VLogicalLinkLink : VOdxElement
    {
        public VLogicalLinkLink(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitLogicalLinkLink(this); }
    }
}
