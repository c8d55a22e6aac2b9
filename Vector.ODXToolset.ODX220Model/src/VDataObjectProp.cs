/*
 * Describes how a data object is coded and converted. It holds a coded type, a physical type, a
 * unit reference, and optional constraints on the internal and physical values. Each child is
 * passed through CloneChild after the base clone step.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for element DATA-OBJECT-PROP.
    /// </summary>
    public class VDataObjectProp : VDopBase
    {
        protected VDiagCodedType mDiagCodedType;
        protected VInternalConstr mInternalConstr;
        /// <summary>
        /// The physical constraint reuses the internal constraint type, so both sides share one
        /// shape.
        /// </summary>
        protected VInternalConstr mPhysConstr;
        protected VPhysicalType mPhysicalType;
        protected VUnitLink mUnitRef;

        public VDataObjectProp(VOdxElement iParent)
            : base(iParent)
        {
        }

        /// <summary>
        /// The coded type and both constraints have Has checks. The physical type and the unit
        /// reference do not, so for those a null return means unset.
        /// </summary>
        public VDiagCodedType GetDiagCodedType() { return mDiagCodedType; }
        public void SetDiagCodedType(VDiagCodedType iDiagCodedType) { mDiagCodedType = iDiagCodedType; }
        public bool HasDiagCodedType() { return mDiagCodedType != null; }

        public VInternalConstr GetInternalConstr() { return mInternalConstr; }
        public void SetInternalConstr(VInternalConstr iInternalConstr) { mInternalConstr = iInternalConstr; }
        public bool HasInternalConstr() { return mInternalConstr != null; }

        public VInternalConstr GetPhysConstr() { return mPhysConstr; }
        public void SetPhysConstr(VInternalConstr iPhysConstr) { mPhysConstr = iPhysConstr; }
        public bool HasPhysConstr() { return mPhysConstr != null; }

        public VPhysicalType GetPhysicalType() { return mPhysicalType; }
        public void SetPhysicalType(VPhysicalType iPhysicalType) { mPhysicalType = iPhysicalType; }

        /// <summary>
        /// The unit reference is held as a link object, not as the unit itself.
        /// </summary>
        public VUnitLink GetUnitRef() { return mUnitRef; }
        public void SetUnitRef(VUnitLink iUnitRef) { mUnitRef = iUnitRef; }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitDataObjectProp(this); }

        internal override void CloneChildren()
        {
            base.CloneChildren();
            mDiagCodedType = CloneChild(mDiagCodedType);
            mInternalConstr = CloneChild(mInternalConstr);
            mPhysConstr = CloneChild(mPhysConstr);
            mPhysicalType = CloneChild(mPhysicalType);
            mUnitRef = CloneChild(mUnitRef);
        }
    }
}
