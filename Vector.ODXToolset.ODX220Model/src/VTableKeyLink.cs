namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Reference to a TABLE-KEY, held as an ODXLINK or SNREF.
    /// </summary>
    public class VTableKeyLink : VOdxElement, ICodedConstLinkValueLinkPhysConstLinkTableKeyLinkChoice
    {
        public VTableKeyLink(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitTableKeyLink(this); }
    }
}
