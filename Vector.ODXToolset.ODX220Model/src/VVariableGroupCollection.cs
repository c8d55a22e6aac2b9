namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Ordered list of VARIABLE-GROUP elements; elements added take the list as parent.
    /// </summary>
    public class VVariableGroupCollection : VOdxElementCollection<VVariableGroup>
    {
        public VVariableGroupCollection(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitVariableGroupCollection(this); }
    }
}
