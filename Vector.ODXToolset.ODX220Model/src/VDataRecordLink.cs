/*
 * Points at a data record by holding the record object itself, which is set and read through plain
 * accessors.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Reference to a DATA-RECORD, held as an ODXLINK or SNREF.
    /// </summary>
    public class VDataRecordLink : VOdxElement
    {
        protected VDataRecord mDataRecord;

        public VDataRecordLink(VOdxElement iParent)
            : base(iParent)
        {
        }

        public VDataRecord GetDataRecord() { return mDataRecord; }
        public void SetDataRecord(VDataRecord iDataRecord) { mDataRecord = iDataRecord; }
        /// <summary>
        /// True whenever a record object is stored.
        /// </summary>
        public bool HasDataRecord(VConfigRecord iContext) { return mDataRecord != null; }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitDataRecordLink(this); }
    }
}
