namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Ordered list of FLASH-CLASS-LINK elements; elements added take the list as parent.
    /// </summary>
    public class VFlashClassLinkCollection : VOdxElementCollection<VFlashClassLink>
    {
        public VFlashClassLinkCollection(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitFlashClassLinkCollection(this); }
    }
}
