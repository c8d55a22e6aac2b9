namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Ordered list of BASE-VARIANT-LINK elements; elements added take the list as parent.
    /// </summary>
    public class VBaseVariantLinkCollection : VOdxElementCollection<VBaseVariantLink>
    {
        public VBaseVariantLinkCollection(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitBaseVariantLinkCollection(this); }
    }
}
