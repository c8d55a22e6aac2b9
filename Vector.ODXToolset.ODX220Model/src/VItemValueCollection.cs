namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Ordered list of ITEM-VALUE elements; elements added take the list as parent.
    /// </summary>
    public class VItemValueCollection : VOdxElementCollection<VItemValue>
    {
        public VItemValueCollection(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitItemValueCollection(this); }
    }
}
