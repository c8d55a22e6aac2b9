namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Reference to a FUNCT-CLASS, held as an ODXLINK or SNREF.
    /// </summary>
    public class VFunctClassLink : VOdxElement
    {
        public VFunctClassLink(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitFunctClassLink(this); }
    }
}
