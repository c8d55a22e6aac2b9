namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Ordered list of POS-RESPONSE-LINK elements; elements added take the list as parent.
    /// </summary>
    public class VPosResponseLinkCollection : VOdxElementCollection<VPosResponseLink>
    {
        public VPosResponseLinkCollection(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitPosResponseLinkCollection(this); }
    }
}
