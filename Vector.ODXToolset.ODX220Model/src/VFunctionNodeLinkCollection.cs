namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Ordered list of FUNCTION-NODE-LINK elements; elements added take the list as parent.
    /// </summary>
    public class VFunctionNodeLinkCollection : VOdxElementCollection<VFunctionNodeLink>
    {
        public VFunctionNodeLinkCollection(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitFunctionNodeLinkCollection(this); }
    }
}
