namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Reference to a FUNCTIONAL-GROUP, held as an ODXLINK or SNREF.
    /// </summary>
    public class VFunctionalGroupLink : VOdxElement
    {
        public VFunctionalGroupLink(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitFunctionalGroupLink(this); }
    }
}
