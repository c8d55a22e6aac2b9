/*
 * Captures the differences between two VFunctionInParam objects and the diffs of four of their
 * parts: unit reference, physical type, input parameter reference and function diag-comm
 * connector. The connector part is a nested FunctionDiagCommConnectorDiff. Each part lives in the
 * inherited mProperties map under its property name, so a tree of diffs is assembled by setting
 * these properties. Left and Right cast the inherited sides to VFunctionInParam, and the two
 * Accept overloads dispatch either on this diff node or on one compared element.
 */
using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
    public class FunctionInParamDiff : QualifiedDiff, IDiffElement
    {
        #region DiffNode Elements
        public UnitLinkDiff UnitRef
        {
            get
            {
               // The getter gives null if the map is absent, the key is missing, or the entry is
               // not a UnitLinkDiff.
               IDiffElement lResult = null; 
               if (mProperties != null) mProperties.TryGetValue("UnitRef", out lResult);
               return lResult as UnitLinkDiff;
            }
            set { mProperties["UnitRef"] = value; }
        }
        public PhysicalTypeDiff PhysicalType
        {
            get
            {
               IDiffElement lResult = null; 
               if (mProperties != null) mProperties.TryGetValue("PhysicalType", out lResult);
               return lResult as PhysicalTypeDiff;
            }
            set { mProperties["PhysicalType"] = value; }
        }
        public InParamIfLinkDiff InParamIfSnref
        {
            get
            {
               IDiffElement lResult = null; 
               if (mProperties != null) mProperties.TryGetValue("InParamIfSnref", out lResult);
               return lResult as InParamIfLinkDiff;
            }
            set { mProperties["InParamIfSnref"] = value; }
        }
        /// <summary>
        /// Holds a nested FunctionDiagCommConnectorDiff, which makes that diff a child of this one
        /// in the property map.
        /// </summary>
        public FunctionDiagCommConnectorDiff FunctionDiagCommConnector
        {
            get
            {
               IDiffElement lResult = null; 
               if (mProperties != null) mProperties.TryGetValue("FunctionDiagCommConnector", out lResult);
               return lResult as FunctionDiagCommConnectorDiff;
            }
            // The key string must equal the one the getter reads, or the nested diff is stored but
            // never returned.
            set { mProperties["FunctionDiagCommConnector"] = value; }
        }
        #endregion

        #region VIdentifiable Elements
        public Vector.ODXToolset.ODX220Model.VFunctionInParam Left
        {
            get
            {
                return mLeft as Vector.ODXToolset.ODX220Model.VFunctionInParam;
            }
            set
            {
                // The value is stored through the base VOdxElement type, and the getter casts it
                // back to VFunctionInParam.
                mLeft = value as Vector.ODXToolset.ODX220Model.VOdxElement;
            }
        }
        public Vector.ODXToolset.ODX220Model.VFunctionInParam Right
        {
            get
            {
                return mRight as Vector.ODXToolset.ODX220Model.VFunctionInParam;
            }
            set
            {
                mRight = value as Vector.ODXToolset.ODX220Model.VOdxElement;
            }
        }
        #endregion

        #region VIdentifiable Constructors
        /// <summary>
        /// Passes both sides and the result to QualifiedDiff unchanged.
        /// </summary>
        public FunctionInParamDiff(Vector.ODXToolset.ODX220Model.VFunctionInParam left,
            Vector.ODXToolset.ODX220Model.VFunctionInParam right, DiffResult result)
            : base(left, right, result) { }

        public FunctionInParamDiff(Vector.ODXToolset.ODX220Model.VFunctionInParam left,
            Vector.ODXToolset.ODX220Model.VFunctionInParam right)
            : this(left, right, DiffResult.Unknown) { }

        private FunctionInParamDiff() : this(null,null,DiffResult.Unknown) { }
        #endregion

        #region Accept Methods
        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitFunctionInParam(this);
        }

        public override void Accept(Vector.ODXToolset.ODX220Model.VOdxElementVisitor visitor)
        {
            // Added picks Right; any other result, Unknown included, picks Left.
            if (this.Result == DiffResult.Added)
            {
                visitor.VisitFunctionInParam(this.Right);
            }
            else
            {
                visitor.VisitFunctionInParam(this.Left);
            }
        }
        #endregion
    }
}
