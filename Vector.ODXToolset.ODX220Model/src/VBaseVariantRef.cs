/*
 * A BASE-VARIANT-REF node that adds nothing to VParentRef except sending visitors to
 * VisitBaseVariantRef.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for element BASE-VARIANT-REF.
    /// </summary>
    public class VBaseVariantRef : VParentRef
    {
        public VBaseVariantRef(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitBaseVariantRef(this); }
    }
}
