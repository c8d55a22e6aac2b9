namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Reference to a STRUCTURE, held as an ODXLINK or SNREF.
    /// </summary>
    public class VStructureLink : VOdxElement, IDataObjectPropLinkStructureLinkChoice
    {
        public VStructureLink(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitStructureLink(this); }
    }
}
