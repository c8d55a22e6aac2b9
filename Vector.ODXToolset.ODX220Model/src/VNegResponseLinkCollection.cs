namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Ordered list of NEG-RESPONSE-LINK elements; elements added take the list as parent.
    /// </summary>
    public class VNegResponseLinkCollection : VOdxElementCollection<VNegResponseLink>
    {
        public VNegResponseLinkCollection(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitNegResponseLinkCollection(this); }
    }
}
