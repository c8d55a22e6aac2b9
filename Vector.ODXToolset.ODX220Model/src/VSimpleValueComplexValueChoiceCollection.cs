namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Ordered list of ISimpleValueComplexValueChoice choices; elements added take the list as parent.
    /// </summary>
    public class VSimpleValueComplexValueChoiceCollection : VOdxElementCollection<ISimpleValueComplexValueChoice>
    {
        public VSimpleValueComplexValueChoiceCollection(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitSimpleValueComplexValueChoiceCollection(this); }
    }
}
