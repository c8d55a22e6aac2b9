namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Reference to a FLASH-CLASS, held as an ODXLINK or SNREF.
    /// </summary>
    public class VFlashClassLink : VOdxElement
    {
        public VFlashClassLink(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitFlashClassLink(this); }
    }
}
