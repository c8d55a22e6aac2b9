namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Ordered list of MULTIPLE-ECU-JOB-LINK elements; elements added take the list as parent.
    /// </summary>
    public class VMultipleEcuJobLinkCollection : VOdxElementCollection<VMultipleEcuJobLink>
    {
        public VMultipleEcuJobLinkCollection(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitMultipleEcuJobLinkCollection(this); }
    }
}
