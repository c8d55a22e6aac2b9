namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Ordered list of DOC-REVISION elements; elements added take the list as parent.
    /// </summary>
    public class VDocRevisionCollection : VOdxElementCollection<VDocRevision>
    {
        public VDocRevisionCollection(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitDocRevisionCollection(this); }
    }
}
