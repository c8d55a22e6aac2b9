namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Ordered list of OUTPUT-PARAM elements; elements added take the list as parent.
    /// </summary>
    public class VOutputParamCollection : VOdxElementCollection<VOutputParam>
    {
        public VOutputParamCollection(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitOutputParamCollection(this); }
    }
}
