namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Reference to a DATABLOCK, held as an ODXLINK or SNREF.
    /// </summary>
    public class VDatablockLink : VOdxElement
    {
        public VDatablockLink(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitDatablockLink(this); }
    }
}
