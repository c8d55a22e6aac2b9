namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Ordered list of BYTE-STREAM elements; elements added take the list as parent.
    /// </summary>
    public class VByteStreamCollection : VOdxElementCollection<VByteStream>
    {
        public VByteStreamCollection(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitByteStreamCollection(this); }
    }
}
