/*
 * Stands for DYN-DEFINED-SPEC; it adds no fields and only routes visitors to VisitDynDefinedSpec.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for element DYN-DEFINED-SPEC.
    /// </summary>
    public class VDynDefinedSpec : VOdxElement
    {
        public VDynDefinedSpec(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitDynDefinedSpec(this); }
    }
}
