/*
 * Models a DIAGCOMM-REF, a reference element that can stand in an IDiagCommProxy list next to
 * VDiagService, or serve as a choice in a multiple ECU job link.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for element DIAGCOMM-REF.
    /// </summary>
    public class VDiagCommLink : VOdxElement, IDiagCommProxy, IMultipleEcuJobLinkDiagCommLinkChoice
    {
        public VDiagCommLink(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitDiagCommLink(this); }
    }
}
