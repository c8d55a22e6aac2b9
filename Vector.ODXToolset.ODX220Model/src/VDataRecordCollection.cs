namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Ordered list of DATA-RECORD elements; elements added take the list as parent.
    /// </summary>
    public class VDataRecordCollection : VOdxElementCollection<VDataRecord>
    {
        public VDataRecordCollection(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitDataRecordCollection(this); }
    }
}
