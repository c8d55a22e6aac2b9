namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Ordered list of LIBRARY elements; elements added take the list as parent.
    /// </summary>
    public class VLibraryCollection : VOdxElementCollection<VLibrary>
    {
        public VLibraryCollection(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitLibraryCollection(this); }
    }
}
