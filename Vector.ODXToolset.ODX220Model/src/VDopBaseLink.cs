namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Reference to a DOP-BASE, held as an ODXLINK or SNREF.
    /// </summary>
    public class VDopBaseLink : VOdxElement
    {
        public VDopBaseLink(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitDopBaseLink(this); }
    }
}
