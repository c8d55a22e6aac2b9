namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Ordered list of OUT-PARAM-IF-LINK elements; elements added take the list as parent.
    /// </summary>
    public class VOutParamIfLinkCollection : VOdxElementCollection<VOutParamIfLink>
    {
        public VOutParamIfLinkCollection(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitOutParamIfLinkCollection(this); }
    }
}
