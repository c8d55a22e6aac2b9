namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Reference to a ENV-DATA, held as an ODXLINK or SNREF.
    /// </summary>
    public class VEnvDataLink : VOdxElement
    {
        public VEnvDataLink(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitEnvDataLink(this); }
    }
}
