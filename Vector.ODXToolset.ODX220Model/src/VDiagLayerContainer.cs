/*
 * Models a DIAG-LAYER-CONTAINER as a VOdxCategory that adds only its own visitor dispatch. All of
 * its content comes from the base class.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for element DIAG-LAYER-CONTAINER.
    /// </summary>
    public class VDiagLayerContainer : VOdxCategory
    {
        public VDiagLayerContainer(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitDiagLayerContainer(this); }
    }
}
