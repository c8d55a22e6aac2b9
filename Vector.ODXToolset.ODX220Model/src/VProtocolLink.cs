namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Reference to a PROTOCOL, held as an ODXLINK or SNREF.
    /// </summary>
    public class VProtocolLink : VOdxElement
    {
        public VProtocolLink(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitProtocolLink(this); }
    }
}
