namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Reference to a BASIC-STRUCTURE, held as an ODXLINK or SNREF.
    /// </summary>
    public class VBasicStructureLink : VOdxElement, IBasicStructureLinkEnvDataDescLinkChoice
    {
        public VBasicStructureLink(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitBasicStructureLink(this); }
    }
}
