/*
 * Single ECU job element that adds nothing to its VDiagComm base except its own visitor dispatch.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for element SINGLE-ECU-JOB.
    /// </summary>
    public class VSingleEcuJob : VDiagComm, IDiagCommProxy
    {
        public VSingleEcuJob(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitSingleEcuJob(this); }
    }
}
