/*
 * Describes a measurement unit: a display name, an optional SI factor and offset, and an owned
 * link to a physical dimension. Each numeric value pairs with a flag, so an explicit zero can be
 * told apart from an unset value. The setters raise the flag and Reset clears both. Cloning
 * re-creates only the dimension link, after the base class has cloned its own children.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Measurement unit with SI conversion factor and offset.
    /// </summary>
    public class VUnit : VQualified
    {
        protected string mDisplayName;
        protected double mFactorSiToUnit;
        /// <summary>
        /// Raised by SetFactorSiToUnit and cleared by ResetFactorSiToUnit; check it before relying
        /// on GetFactorSiToUnit.
        /// </summary>
        protected bool mHasFactorSiToUnit;
        protected double mOffsetSiToUnit;
        protected bool mHasOffsetSiToUnit;
        protected VPhysicalDimensionLink mPhysicalDimensionRef;

        public VUnit(VOdxElement iParent)
            : base(iParent)
        {
        }

        public string GetDisplayName() { return mDisplayName; }
        public void SetDisplayName(string iDisplayName) { mDisplayName = iDisplayName; }

        public double GetFactorSiToUnit() { return mFactorSiToUnit; }
        public void SetFactorSiToUnit(double iFactorSiToUnit) { mFactorSiToUnit = iFactorSiToUnit; mHasFactorSiToUnit = true; }
        public bool HasFactorSiToUnit() { return mHasFactorSiToUnit; }
        /// <summary>
        /// Example: after SetFactorSiToUnit(0), Get returns 0 and Has returns true. After Reset,
        /// Get still returns 0 but Has returns false, so only the flag tells the two states apart.
        /// </summary>
        public void ResetFactorSiToUnit() { mHasFactorSiToUnit = false; mFactorSiToUnit = 0; }

        public double GetOffsetSiToUnit() { return mOffsetSiToUnit; }
        public void SetOffsetSiToUnit(double iOffsetSiToUnit) { mOffsetSiToUnit = iOffsetSiToUnit; mHasOffsetSiToUnit = true; }
        public bool HasOffsetSiToUnit() { return mHasOffsetSiToUnit; }
        /// <summary>
        /// Same pairing as the factor: the offset reads 0 both when unset and when set to 0.
        /// </summary>
        public void ResetOffsetSiToUnit() { mHasOffsetSiToUnit = false; mOffsetSiToUnit = 0; }

        public VPhysicalDimensionLink GetPhysicalDimensionRef() { return mPhysicalDimensionRef; }
        public void SetPhysicalDimensionRef(VPhysicalDimensionLink iPhysicalDimensionRef) { mPhysicalDimensionRef = iPhysicalDimensionRef; }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitUnit(this); }

        internal override void CloneChildren()
        {
            base.CloneChildren();
            mPhysicalDimensionRef = CloneChild(mPhysicalDimensionRef);
        }
    }
}
