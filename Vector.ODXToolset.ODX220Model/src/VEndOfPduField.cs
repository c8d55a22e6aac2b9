/*
 * A field with optional lower and upper bounds on its item count. Each bound has its own presence
 * flag, so the two are set and reset independently.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for element END-OF-PDU-FIELD.
    /// </summary>
    public class VEndOfPduField : VField
    {
        protected uint mMaxNumberOfItems;
        protected bool mHasMaxNumberOfItems;
        protected uint mMinNumberOfItems;
        protected bool mHasMinNumberOfItems;

        public VEndOfPduField(VOdxElement iParent)
            : base(iParent)
        {
        }

        public uint GetMaxNumberOfItems() { return mMaxNumberOfItems; }
        /// <summary>
        /// Stores the value and raises the flag; SetMaxNumberOfItems(0) leaves HasMaxNumberOfItems
        /// true, so 0 is a real bound.
        /// </summary>
        public void SetMaxNumberOfItems(uint iMaxNumberOfItems) { mMaxNumberOfItems = iMaxNumberOfItems; mHasMaxNumberOfItems = true; }
        public bool HasMaxNumberOfItems() { return mHasMaxNumberOfItems; }
        /// <summary>
        /// Clears the flag and zeros the value, so GetMaxNumberOfItems returns 0 whether never set
        /// or reset.
        /// </summary>
        public void ResetMaxNumberOfItems() { mHasMaxNumberOfItems = false; mMaxNumberOfItems = 0; }

        public uint GetMinNumberOfItems() { return mMinNumberOfItems; }
        public void SetMinNumberOfItems(uint iMinNumberOfItems) { mMinNumberOfItems = iMinNumberOfItems; mHasMinNumberOfItems = true; }
        public bool HasMinNumberOfItems() { return mHasMinNumberOfItems; }
        public void ResetMinNumberOfItems() { mHasMinNumberOfItems = false; mMinNumberOfItems = 0; }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitEndOfPduField(this); }
    }
}
