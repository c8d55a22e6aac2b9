namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Ordered list of VALID-BASE-VARIANT elements; elements added take the list as parent.
    /// </summary>
    public class VValidBaseVariantCollection : VOdxElementCollection<VValidBaseVariant>
    {
        public VValidBaseVariantCollection(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitValidBaseVariantCollection(this); }
    }
}
