namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Reference to a HIERARCHY-ELEMENT, held as an ODXLINK or SNREF.
    /// </summary>
    public class VHierarchyElementLink : VOdxElement
    {
        public VHierarchyElementLink(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitHierarchyElementLink(this); }
    }
}
