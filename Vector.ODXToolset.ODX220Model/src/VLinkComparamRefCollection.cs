namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Ordered list of LINK-COMPARAM-REF elements; elements added take the list as parent.
    /// </summary>
    public class VLinkComparamRefCollection : VOdxElementCollection<VLinkComparamRef>
    {
        public VLinkComparamRefCollection(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitLinkComparamRefCollection(this); }
    }
}
