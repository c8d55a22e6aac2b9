/*
 * Stands for one variant match pattern; it adds no fields and only routes visitors to
 * VisitEcuVariantPattern.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Match pattern of a variant.
    /// </summary>
    public class VEcuVariantPattern : VOdxElement
    {
        public VEcuVariantPattern(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitEcuVariantPattern(this); }
    }
}
