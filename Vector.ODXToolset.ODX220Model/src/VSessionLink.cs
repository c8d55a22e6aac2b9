namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Reference to a SESSION, held as an ODXLINK or SNREF.
    /// </summary>
    public class VSessionLink : VOdxElement
    {
        public VSessionLink(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitSessionLink(this); }
    }
}
