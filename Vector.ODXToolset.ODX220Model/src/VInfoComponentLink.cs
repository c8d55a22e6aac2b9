namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Reference to a INFO-COMPONENT, held as an ODXLINK or SNREF.
    /// </summary>
    public class VInfoComponentLink : VOdxElement
    {
        public VInfoComponentLink(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitInfoComponentLink(this); }
    }
}
