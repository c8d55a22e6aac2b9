/*
 * A COMPARAM-SPEC category that adds no fields to VOdxCategory and only routes visitors to
 * VisitComparamSpec.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for element COMPARAM-SPEC.
    /// </summary>
    public class VComparamSpec : VOdxCategory
    {
        public VComparamSpec(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitComparamSpec(this); }
    }
}
