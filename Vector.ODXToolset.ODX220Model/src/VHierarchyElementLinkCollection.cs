namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Ordered list of HIERARCHY-ELEMENT-LINK elements; elements added take the list as parent.
    /// </summary>
    public class VHierarchyElementLinkCollection : VOdxElementCollection<VHierarchyElementLink>
    {
        public VHierarchyElementLinkCollection(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitHierarchyElementLinkCollection(this); }
    }
}
