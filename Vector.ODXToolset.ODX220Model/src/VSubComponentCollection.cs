namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Ordered list of SUB-COMPONENT elements; elements added take the list as parent.
    /// </summary>
    public class VSubComponentCollection : VOdxElementCollection<VSubComponent>
    {
        public VSubComponentCollection(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitSubComponentCollection(this); }
    }
}
