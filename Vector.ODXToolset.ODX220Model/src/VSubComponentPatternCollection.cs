namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Ordered list of SUB-COMPONENT-PATTERN elements; elements added take the list as parent.
    /// </summary>
    public class VSubComponentPatternCollection : VOdxElementCollection<VSubComponentPattern>
    {
        public VSubComponentPatternCollection(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitSubComponentPatternCollection(this); }
    }
}
