namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Ordered list of COMPARAM-SUBSET-LINK elements; elements added take the list as parent.
    /// </summary>
    public class VComparamSubsetLinkCollection : VOdxElementCollection<VComparamSubsetLink>
    {
        public VComparamSubsetLinkCollection(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitComparamSubsetLinkCollection(this); }
    }
}
