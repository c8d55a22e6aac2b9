namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Ordered list of ECU-VARIANT-LINK elements; elements added take the list as parent.
    /// </summary>
    public class VEcuVariantLinkCollection : VOdxElementCollection<VEcuVariantLink>
    {
        public VEcuVariantLinkCollection(VOdxElement iParent)
            : base(iParent)
        {
        }

        public VEcuVariantLinkCollection Clone(VOdxElement iParent) { return (VEcuVariantLinkCollection)CloneTo(iParent); }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitEcuVariantLinkCollection(this); }
    }
}
