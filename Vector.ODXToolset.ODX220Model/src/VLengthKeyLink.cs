namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Reference to a LENGTH-KEY, held as an ODXLINK or SNREF.
    /// </summary>
    public class VLengthKeyLink : VOdxElement
    {
        public VLengthKeyLink(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitLengthKeyLink(this); }
    }
}
