namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Ordered list of FUNCT-CLASS-LINK elements; elements added take the list as parent.
    /// </summary>
    public class VFunctClassLinkCollection : VOdxElementCollection<VFunctClassLink>
    {
        public VFunctClassLinkCollection(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitFunctClassLinkCollection(this); }
    }
}
