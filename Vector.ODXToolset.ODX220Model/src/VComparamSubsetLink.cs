namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Reference to a COMPARAM-SUBSET, held as an ODXLINK or SNREF.
    /// </summary>
    public class VComparamSubsetLink : VOdxElement
    {
        public VComparamSubsetLink(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitComparamSubsetLink(this); }
    }
}
