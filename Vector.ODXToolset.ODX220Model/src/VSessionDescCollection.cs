namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Ordered list of SESSION-DESC elements; elements added take the list as parent.
    /// </summary>
    public class VSessionDescCollection : VOdxElementCollection<VSessionDesc>
    {
        public VSessionDescCollection(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitSessionDescCollection(this); }
    }
}
