namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Ordered list of TABLE elements; elements added take the list as parent.
    /// </summary>
    public class VTableCollection : VOdxElementCollection<VTable>
    {
        public VTableCollection(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitTableCollection(this); }
    }
}
