namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Ordered list of DTC-LINK elements; elements added take the list as parent.
    /// </summary>
    public class VDtcLinkCollection : VOdxElementCollection<VDtcLink>
    {
        public VDtcLinkCollection(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitDtcLinkCollection(this); }
    }
}
