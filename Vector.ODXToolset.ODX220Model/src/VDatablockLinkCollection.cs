namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Ordered list of DATABLOCK-LINK elements; elements added take the list as parent.
    /// </summary>
    public class VDatablockLinkCollection : VOdxElementCollection<VDatablockLink>
    {
        public VDatablockLinkCollection(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitDatablockLinkCollection(this); }
    }
}
