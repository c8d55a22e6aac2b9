namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Ordered list of CHECKSUM elements; elements added take the list as parent.
    /// </summary>
    public class VChecksumCollection : VOdxElementCollection<VChecksum>
    {
        public VChecksumCollection(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitChecksumCollection(this); }
    }
}
