namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Ordered list of EXTERNAL-DOC elements; elements added take the list as parent.
    /// </summary>
    public class VExternalDocCollection : VOdxElementCollection<VExternalDoc>
    {
        public VExternalDocCollection(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitExternalDocCollection(this); }
    }
}
