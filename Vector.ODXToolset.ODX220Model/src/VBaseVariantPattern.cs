/*
 * A BASE-VARIANT-PATTERN node with no data of its own; it only takes its parent from the
 * constructor and routes visitors to VisitBaseVariantPattern.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for element BASE-VARIANT-PATTERN.
    /// </summary>
    public class VBaseVariantPattern : VOdxElement
    {
        public VBaseVariantPattern(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitBaseVariantPattern(this); }
    }
}
