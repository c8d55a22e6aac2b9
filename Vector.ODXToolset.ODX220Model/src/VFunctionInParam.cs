/*
 * Models a FUNCTION-IN-PARAM, a qualified element with four parts, each null until it is set: a
 * connector to a diagnostic communication, a short-name reference to an input parameter, a
 * physical type and a unit reference. Each part has its own getter and setter, and the class does
 * not check that the parts agree.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for element FUNCTION-IN-PARAM.
    /// </summary>
    public class VFunctionInParam : VQualified
    {
        /// <summary>
        /// The connector is held as an object of its own, not through a link type like the two
        /// references below it.
        /// </summary>
        protected VFunctionDiagCommConnector mFunctionDiagCommConnector;
        protected VInParamIfLink mInParamIfSnref;
        protected VPhysicalType mPhysicalType;
        protected VUnitLink mUnitRef;

        public VFunctionInParam(VOdxElement iParent)
            : base(iParent)
        {
        }

        public VFunctionDiagCommConnector GetFunctionDiagCommConnector() { return mFunctionDiagCommConnector; }
        public void SetFunctionDiagCommConnector(VFunctionDiagCommConnector iFunctionDiagCommConnector) { mFunctionDiagCommConnector = iFunctionDiagCommConnector; }

        public VInParamIfLink GetInParamIfSnref() { return mInParamIfSnref; }
        public void SetInParamIfSnref(VInParamIfLink iInParamIfSnref) { mInParamIfSnref = iInParamIfSnref; }

        public VPhysicalType GetPhysicalType() { return mPhysicalType; }
        public void SetPhysicalType(VPhysicalType iPhysicalType) { mPhysicalType = iPhysicalType; }

        public VUnitLink GetUnitRef() { return mUnitRef; }
        public void SetUnitRef(VUnitLink iUnitRef) { mUnitRef = iUnitRef; }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitFunctionInParam(this); }

        /// <summary>
        /// All four parts go through CloneChild in declaration order, after the base class step.
        /// </summary>
        internal override void CloneChildren()
        {
            base.CloneChildren();
            mFunctionDiagCommConnector = CloneChild(mFunctionDiagCommConnector);
            mInParamIfSnref = CloneChild(mInParamIfSnref);
            mPhysicalType = CloneChild(mPhysicalType);
            mUnitRef = CloneChild(mUnitRef);
        }
    }
}
