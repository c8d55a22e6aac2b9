/*
 * A data object property for trouble codes, holding a coded type, a physical type and a visibility
 * flag beside the SDG list from VDopBase. Cloning runs the base step first, then passes the two
 * types through CloneChild.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for element DTC-DOP.
    /// </summary>
    public class VDtcDop : VDopBase
    {
        protected VDiagCodedType mDiagCodedType;
        protected VPhysicalType mPhysicalType;
        protected bool mIsVisible;

        public VDtcDop(VOdxElement iParent)
            : base(iParent)
        {
            // Visible unless IsVisible(false) is called.
            mIsVisible = true;
        }

        public VDiagCodedType GetDiagCodedType() { return mDiagCodedType; }
        public void SetDiagCodedType(VDiagCodedType iDiagCodedType) { mDiagCodedType = iDiagCodedType; }
        /// <summary>
        /// Only the coded type has a presence check; for the physical type callers test
        /// GetPhysicalType for null.
        /// </summary>
        public bool HasDiagCodedType() { return mDiagCodedType != null; }

        public VPhysicalType GetPhysicalType() { return mPhysicalType; }
        public void SetPhysicalType(VPhysicalType iPhysicalType) { mPhysicalType = iPhysicalType; }

        public bool IsVisible() { return mIsVisible; }
        public void IsVisible(bool iVisible) { mIsVisible = iVisible; }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitDtcDop(this); }

        internal override void CloneChildren()
        {
            base.CloneChildren();
            mDiagCodedType = CloneChild(mDiagCodedType);
            mPhysicalType = CloneChild(mPhysicalType);
        }
    }
}
