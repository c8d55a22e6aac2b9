namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Reference to a CODED-CONST, held as an ODXLINK or SNREF.
    /// </summary>
    public class VCodedConstLink : VOdxElement, ICodedConstLinkValueLinkPhysConstLinkTableKeyLinkChoice
    {
        public VCodedConstLink(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitCodedConstLink(this); }
    }
}
