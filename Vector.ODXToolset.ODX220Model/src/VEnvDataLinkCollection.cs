namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Ordered list of ENV-DATA-LINK elements; elements added take the list as parent.
    /// </summary>
    public class VEnvDataLinkCollection : VOdxElementCollection<VEnvDataLink>
    {
        public VEnvDataLinkCollection(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitEnvDataLinkCollection(this); }
    }
}
