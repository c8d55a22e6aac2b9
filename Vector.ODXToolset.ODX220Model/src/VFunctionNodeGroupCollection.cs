namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Ordered list of FUNCTION-NODE-GROUP elements; elements added take the list as parent.
    /// </summary>
    public class VFunctionNodeGroupCollection : VOdxElementCollection<VFunctionNodeGroup>
    {
        public VFunctionNodeGroupCollection(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitFunctionNodeGroupCollection(this); }
    }
}
