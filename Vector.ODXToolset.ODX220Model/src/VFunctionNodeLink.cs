namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Reference to a FUNCTION-NODE, held as an ODXLINK or SNREF.
    /// </summary>
    public class VFunctionNodeLink : VOdxElement
    {
        public VFunctionNodeLink(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitFunctionNodeLink(this); }
    }
}
