namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Reference to a ECU-MEM, held as an ODXLINK or SNREF.
    /// </summary>
    public class VEcuMemLink : VOdxElement
    {
        public VEcuMemLink(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitEcuMemLink(this); }
    }
}
