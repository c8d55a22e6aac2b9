namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Ordered list of IComparamComplexComparamChoice choices; elements added take the list as parent.
    /// </summary>
    public class VComparamComplexComparamChoiceCollection : VOdxElementCollection<IComparamComplexComparamChoice>
    {
        public VComparamComplexComparamChoiceCollection(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitComparamComplexComparamChoiceCollection(this); }
    }
}
