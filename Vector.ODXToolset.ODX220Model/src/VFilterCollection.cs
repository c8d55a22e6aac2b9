namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Ordered list of FILTER elements; elements added take the list as parent.
    /// </summary>
    public class VFilterCollection : VOdxElementCollection<VFilter>
    {
        public VFilterCollection(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitFilterCollection(this); }
    }
}
