namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Ordered list of FUNCTION-NODE elements; elements added take the list as parent.
    /// </summary>
    public class VFunctionNodeCollection : VOdxElementCollection<VFunctionNode>
    {
        public VFunctionNodeCollection(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitFunctionNodeCollection(this); }
    }
}
