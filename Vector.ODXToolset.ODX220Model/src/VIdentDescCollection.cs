namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Ordered list of IDENT-DESC elements; elements added take the list as parent.
    /// </summary>
    public class VIdentDescCollection : VOdxElementCollection<VIdentDesc>
    {
        public VIdentDescCollection(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitIdentDescCollection(this); }
    }
}
