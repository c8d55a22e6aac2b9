namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Ordered list of UNIT-LINK elements; elements added take the list as parent.
    /// </summary>
    public class VUnitLinkCollection : VOdxElementCollection<VUnitLink>
    {
        public VUnitLinkCollection(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitUnitLinkCollection(this); }
    }
}
