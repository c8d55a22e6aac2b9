/*
 * Static field element storing a fixed item count and a per-item byte size as plain uints. Both
 * are 0 until set and have no presence flags or validation, so either one accepts 0.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for element STATIC-FIELD.
    /// </summary>
    public class VStaticField : VField
    {
        protected uint mFixedNumberOfItems;
        protected uint mItemByteSize;

        public VStaticField(VOdxElement iParent)
            : base(iParent)
        {
        }

        public uint GetFixedNumberOfItems() { return mFixedNumberOfItems; }
        public void SetFixedNumberOfItems(uint iFixedNumberOfItems) { mFixedNumberOfItems = iFixedNumberOfItems; }

        public uint GetItemByteSize() { return mItemByteSize; }
        public void SetItemByteSize(uint iItemByteSize) { mItemByteSize = iItemByteSize; }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitStaticField(this); }
    }
}
