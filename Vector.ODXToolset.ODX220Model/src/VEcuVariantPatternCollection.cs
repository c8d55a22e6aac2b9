namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Ordered list of ECU-VARIANT-PATTERN elements; elements added take the list as parent.
    /// </summary>
    public class VEcuVariantPatternCollection : VOdxElementCollection<VEcuVariantPattern>
    {
        public VEcuVariantPatternCollection(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitEcuVariantPatternCollection(this); }
    }
}
