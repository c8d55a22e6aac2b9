/*
 * A field that stores an unsigned offset beside what VField provides.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for element DYNAMIC-LENGTH-FIELD.
    /// </summary>
    public class VDynamicLengthField : VField
    {
        /// <summary>
        /// No presence flag exists, so an offset never set and an offset set to 0 both read as 0.
        /// </summary>
        protected uint mOffset;

        public VDynamicLengthField(VOdxElement iParent)
            : base(iParent)
        {
        }

        public uint GetOffset() { return mOffset; }
        public void SetOffset(uint iOffset) { mOffset = iOffset; }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitDynamicLengthField(this); }
    }
}
