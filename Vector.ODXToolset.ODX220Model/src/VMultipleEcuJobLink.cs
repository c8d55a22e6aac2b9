namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Reference to a MULTIPLE-ECU-JOB, held as an ODXLINK or SNREF.
    /// </summary>
    public class VMultipleEcuJobLink : VOdxElement, IMultipleEcuJobLinkDiagCommLinkChoice
    {
        public VMultipleEcuJobLink(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitMultipleEcuJobLink(this); }
    }
}
