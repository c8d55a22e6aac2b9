namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Ordered list of MULTIPLE-ECU-JOB-SPEC elements; elements added take the list as parent.
    /// </summary>
    public class VMultipleEcuJobSpecCollection : VOdxElementCollection<VMultipleEcuJobSpec>
    {
        public VMultipleEcuJobSpecCollection(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitMultipleEcuJobSpecCollection(this); }
    }
}
