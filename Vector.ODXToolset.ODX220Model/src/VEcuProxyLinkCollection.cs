namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Ordered list of ECU-PROXY-LINK elements; elements added take the list as parent.
    /// </summary>
    public class VEcuProxyLinkCollection : VOdxElementCollection<VEcuProxyLink>
    {
        public VEcuProxyLinkCollection(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitEcuProxyLinkCollection(this); }
    }
}
