namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Ordered list of MULTIPLE-ECU-JOB elements; elements added take the list as parent.
    /// </summary>
    public class VMultipleEcuJobCollection : VOdxElementCollection<VMultipleEcuJob>
    {
        public VMultipleEcuJobCollection(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitMultipleEcuJobCollection(this); }
    }
}
