namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Ordered list of MATCHING-BASE-VARIANT-PARAMETER elements; elements added take the list as parent.
    /// </summary>
    public class VMatchingBaseVariantParameterCollection : VOdxElementCollection<VMatchingBaseVariantParameter>
    {
        public VMatchingBaseVariantParameterCollection(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitMatchingBaseVariantParameterCollection(this); }
    }
}
