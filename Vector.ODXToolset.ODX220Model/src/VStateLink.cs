namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Reference to a STATE, held as an ODXLINK or SNREF.
    /// </summary>
    public class VStateLink : VOdxElement
    {
        public VStateLink(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitStateLink(this); }
    }
}
