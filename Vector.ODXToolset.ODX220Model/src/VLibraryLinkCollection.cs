namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Ordered list of LIBRARY-LINK elements; elements added take the list as parent.
    /// </summary>
    public class VLibraryLinkCollection : VOdxElementCollection<VLibraryLink>
    {
        public VLibraryLinkCollection(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitLibraryLinkCollection(this); }
    }
}
