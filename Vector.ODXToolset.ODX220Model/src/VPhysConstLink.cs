namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Reference to a PHYS-CONST, held as an ODXLINK or SNREF.
    /// </summary>
    public class VPhysConstLink : VOdxElement, ICodedConstLinkValueLinkPhysConstLinkTableKeyLinkChoice
    {
        public VPhysConstLink(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitPhysConstLink(this); }
    }
}
