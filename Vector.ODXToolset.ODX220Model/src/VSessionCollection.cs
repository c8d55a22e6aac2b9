namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Ordered list of SESSION elements; elements added take the list as parent.
    /// </summary>
    public class VSessionCollection : VOdxElementCollection<VSession>
    {
        public VSessionCollection(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitSessionCollection(this); }
    }
}
