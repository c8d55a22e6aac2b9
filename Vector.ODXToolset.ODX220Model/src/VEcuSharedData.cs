/*
 * A diagnostic layer type that adds nothing to VDiagLayer except routing visitors to
 * VisitEcuSharedData.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for element ECU-SHARED-DATA.
    /// </summary>
    public class VEcuSharedData : VDiagLayer
    {
        public VEcuSharedData(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitEcuSharedData(this); }
    }
}
