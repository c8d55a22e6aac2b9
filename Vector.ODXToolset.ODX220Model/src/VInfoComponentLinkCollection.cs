namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Ordered list of INFO-COMPONENT-LINK elements; elements added take the list as parent.
    /// </summary>
    public class VInfoComponentLinkCollection : VOdxElementCollection<VInfoComponentLink>
    {
        public VInfoComponentLinkCollection(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitInfoComponentLinkCollection(this); }
    }
}
