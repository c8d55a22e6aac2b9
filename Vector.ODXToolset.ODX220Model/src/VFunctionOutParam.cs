/*
 * Holds one FUNCTION-OUT-PARAM as four child elements: a diag-comm connector, an out-param
 * interface reference, a physical type and a unit reference. Each is read and written through
 * plain accessors, and each is null until its setter runs. Accept routes visitors to
 * VisitFunctionOutParam, and CloneChildren copies all four children.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for element FUNCTION-OUT-PARAM.
    /// </summary>
    public class VFunctionOutParam : VQualified
    {
        protected VFunctionDiagCommConnector mFunctionDiagCommConnector;
        protected VOutParamIfLink mOutParamIfSnref;
        protected VPhysicalType mPhysicalType;
        protected VUnitLink mUnitRef;

        public VFunctionOutParam(VOdxElement iParent)
            : base(iParent)
        {
        }

        public VFunctionDiagCommConnector GetFunctionDiagCommConnector() { return mFunctionDiagCommConnector; }
        public void SetFunctionDiagCommConnector(VFunctionDiagCommConnector iFunctionDiagCommConnector) { mFunctionDiagCommConnector = iFunctionDiagCommConnector; }

        public VOutParamIfLink GetOutParamIfSnref() { return mOutParamIfSnref; }
        public void SetOutParamIfSnref(VOutParamIfLink iOutParamIfSnref) { mOutParamIfSnref = iOutParamIfSnref; }

        public VPhysicalType GetPhysicalType() { return mPhysicalType; }
        public void SetPhysicalType(VPhysicalType iPhysicalType) { mPhysicalType = iPhysicalType; }

        public VUnitLink GetUnitRef() { return mUnitRef; }
        public void SetUnitRef(VUnitLink iUnitRef) { mUnitRef = iUnitRef; }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitFunctionOutParam(this); }

        /// <summary>
        /// Copies the base children first, then replaces each of the four child fields with what
        /// CloneChild returns for it. A child field added to this class is not copied unless it is
        /// added to this list.
        /// </summary>
        internal override void CloneChildren()
        {
            base.CloneChildren();
            mFunctionDiagCommConnector = CloneChild(mFunctionDiagCommConnector);
            mOutParamIfSnref = CloneChild(mOutParamIfSnref);
            mPhysicalType = CloneChild(mPhysicalType);
            mUnitRef = CloneChild(mUnitRef);
        }
    }
}
