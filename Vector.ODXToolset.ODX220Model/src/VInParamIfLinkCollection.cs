namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Ordered list of IN-PARAM-IF-LINK elements; elements added take the list as parent.
    /// </summary>
    public class VInParamIfLinkCollection : VOdxElementCollection<VInParamIfLink>
    {
        public VInParamIfLinkCollection(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitInParamIfLinkCollection(this); }
    }
}
