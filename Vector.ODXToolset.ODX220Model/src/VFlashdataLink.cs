namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Reference to a FLASHDATA, held as an ODXLINK or SNREF.
    /// </summary>
    public class VFlashdataLink : VOdxElement
    {
        public VFlashdataLink(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitFlashdataLink(this); }
    }
}
