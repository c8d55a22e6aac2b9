/*
 * Describes where a count of items sits: a byte position, an optional bit position and a link to a
 * data object property. Only the link goes through CloneChild, since both positions are value
 * types.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for element DETERMINE-NUMBER-OF-ITEMS.
    /// </summary>
    public class VDetermineNumberOfItems : VOdxElement
    {
        protected uint mBitPosition;
        /// <summary>
        /// This flag records whether a bit position was given, because 0 is a valid bit position
        /// and cannot mark absence by itself.
        /// </summary>
        protected bool mHasBitPosition;
        protected uint mBytePosition;
        protected VDataObjectPropLink mDataObjectPropRef;

        public VDetermineNumberOfItems(VOdxElement iParent)
            : base(iParent)
        {
        }

        public uint GetBitPosition() { return mBitPosition; }
        public void SetBitPosition(uint iBitPosition) { mBitPosition = iBitPosition; mHasBitPosition = true; }
        public bool HasBitPosition() { return mHasBitPosition; }
        /// <summary>
        /// Clears both the flag and the value. After a reset, GetBitPosition returns 0 and
        /// HasBitPosition returns false.
        /// </summary>
        public void ResetBitPosition() { mHasBitPosition = false; mBitPosition = 0; }

        /// <summary>
        /// The byte position has no presence flag, so it reads 0 until it is set.
        /// </summary>
        public uint GetBytePosition() { return mBytePosition; }
        public void SetBytePosition(uint iBytePosition) { mBytePosition = iBytePosition; }

        public VDataObjectPropLink GetDataObjectPropRef() { return mDataObjectPropRef; }
        public void SetDataObjectPropRef(VDataObjectPropLink iDataObjectPropRef) { mDataObjectPropRef = iDataObjectPropRef; }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitDetermineNumberOfItems(this); }

        internal override void CloneChildren()
        {
            base.CloneChildren();
            mDataObjectPropRef = CloneChild(mDataObjectPropRef);
        }
    }
}
