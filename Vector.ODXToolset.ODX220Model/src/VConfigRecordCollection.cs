namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Ordered list of CONFIG-RECORD elements; elements added take the list as parent.
    /// </summary>
    public class VConfigRecordCollection : VOdxElementCollection<VConfigRecord>
    {
        public VConfigRecordCollection(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitConfigRecordCollection(this); }
    }
}
