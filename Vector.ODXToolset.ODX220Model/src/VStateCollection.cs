namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Ordered list of STATE elements; elements added take the list as parent.
    /// </summary>
    public class VStateCollection : VOdxElementCollection<VState>
    {
        public VStateCollection(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitStateCollection(this); }
    }
}
