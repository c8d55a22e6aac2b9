namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Ordered list of NEG-OUTPUT-PARAM elements; elements added take the list as parent.
    /// </summary>
    public class VNegOutputParamCollection : VOdxElementCollection<VNegOutputParam>
    {
        public VNegOutputParamCollection(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitNegOutputParamCollection(this); }
    }
}
