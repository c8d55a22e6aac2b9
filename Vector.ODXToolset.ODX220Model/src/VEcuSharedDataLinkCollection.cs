namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Ordered list of ECU-SHARED-DATA-LINK elements; elements added take the list as parent.
    /// </summary>
    public class VEcuSharedDataLinkCollection : VOdxElementCollection<VEcuSharedDataLink>
    {
        public VEcuSharedDataLinkCollection(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitEcuSharedDataLinkCollection(this); }
    }
}
