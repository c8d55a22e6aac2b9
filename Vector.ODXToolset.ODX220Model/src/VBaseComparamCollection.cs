namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Ordered list of BASE-COMPARAM elements; elements added take the list as parent.
    /// </summary>
    public class VBaseComparamCollection : VOdxElementCollection<VBaseComparam>
    {
        public VBaseComparamCollection(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitBaseComparamCollection(this); }
    }
}
