namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Reference to a VARIABLE-GROUP, held as an ODXLINK or SNREF.
    /// </summary>
    public class VVariableGroupLink : VOdxElement
    {
        public VVariableGroupLink(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitVariableGroupLink(this); }
    }
}
