namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Ordered list of REQUEST elements; elements added take the list as parent.
    /// </summary>
    public class VRequestCollection : VOdxElementCollection<VRequest>
    {
        public VRequestCollection(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitRequestCollection(this); }
    }
}
