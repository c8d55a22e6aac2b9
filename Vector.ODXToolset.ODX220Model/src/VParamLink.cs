namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Reference to a PARAM, held as an ODXLINK or SNREF.
    /// </summary>
    public class VParamLink : VOdxElement
    {
        public VParamLink(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitParamLink(this); }
    }
}
