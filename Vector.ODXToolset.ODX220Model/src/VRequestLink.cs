namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Reference to a REQUEST, held as an ODXLINK or SNREF.
    /// </summary>
    public class VRequestLink : VOdxElement
    {
        public VRequestLink(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitRequestLink(this); }
    }
}
