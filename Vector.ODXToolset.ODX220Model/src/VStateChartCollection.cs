namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Ordered list of STATE-CHART elements; elements added take the list as parent.
    /// </summary>
    public class VStateChartCollection : VOdxElementCollection<VStateChart>
    {
        public VStateChartCollection(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitStateChartCollection(this); }
    }
}
