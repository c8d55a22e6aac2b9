namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Reference to a ENV-DATA-DESC, held as an ODXLINK or SNREF.
    /// </summary>
    public class VEnvDataDescLink : VOdxElement, IBasicStructureLinkEnvDataDescLinkChoice
    {
        public VEnvDataDescLink(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitEnvDataDescLink(this); }
    }
}
