namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Ordered list of BASE-FUNCTION-NODE elements; elements added take the list as parent.
    /// </summary>
    public class VBaseFunctionNodeCollection : VOdxElementCollection<VBaseFunctionNode>
    {
        public VBaseFunctionNodeCollection(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitBaseFunctionNodeCollection(this); }
    }
}
