namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Ordered list of PARAM elements; elements added take the list as parent.
    /// </summary>
    public class VParamCollection : VOdxElementCollection<VParam>
    {
        public VParamCollection(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitParamCollection(this); }
    }
}
