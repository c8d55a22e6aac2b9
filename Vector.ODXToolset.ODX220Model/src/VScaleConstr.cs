/*
 * A constraint on a scale, made of lower and upper limits, an optional short label, a description
 * and a validity state. Only the short label has a presence check. The four element children go
 * through CloneChild after the base step, while the enum validity keeps its value.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for element SCALE-CONSTR.
    /// </summary>
    public class VScaleConstr : VOdxElement
    {
        /// <summary>
        /// Validity of a scale constraint.
        /// </summary>
        public enum VValidType
        {
            VT_Valid,
            VT_NotValid,
            VT_NotDefined,
            VT_NotAvailable,
            /// <summary>
            /// The last member, and not one of the four states above. The constructor stores it, so
            /// a new object reports it until SetValidity is called.
            /// </summary>
            endValidType
        }

        protected VDescription mDesc;
        protected VLimit mLowerLimit;
        protected VText mShortLabel;
        protected VLimit mUpperLimit;
        protected VValidType mValidity;

        public VScaleConstr(VOdxElement iParent)
            : base(iParent)
        {
            // Without this line the field would hold the enum default 0, which is VT_Valid. With
            // it, a new constraint reads endValidType.
            mValidity = VValidType.endValidType;
        }

        /// <summary>
        /// Returns null when unset. Unlike the short label, the description has no Has method.
        /// </summary>
        public VDescription GetDesc() { return mDesc; }
        public void SetDesc(VDescription iDesc) { mDesc = iDesc; }

        public VLimit GetLowerLimit() { return mLowerLimit; }
        public void SetLowerLimit(VLimit iLowerLimit) { mLowerLimit = iLowerLimit; }

        public VText GetShortLabel() { return mShortLabel; }
        public void SetShortLabel(VText iShortLabel) { mShortLabel = iShortLabel; }
        public bool HasShortLabel() { return mShortLabel != null; }

        public VLimit GetUpperLimit() { return mUpperLimit; }
        public void SetUpperLimit(VLimit iUpperLimit) { mUpperLimit = iUpperLimit; }

        public VValidType GetValidity() { return mValidity; }
        public void SetValidity(VValidType iValidity) { mValidity = iValidity; }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitScaleConstr(this); }

        internal override void CloneChildren()
        {
            base.CloneChildren();
            mDesc = CloneChild(mDesc);
            mLowerLimit = CloneChild(mLowerLimit);
            mShortLabel = CloneChild(mShortLabel);
            mUpperLimit = CloneChild(mUpperLimit);
        }
    }
}
