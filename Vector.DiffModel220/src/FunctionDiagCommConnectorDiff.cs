/*
 * Holds the comparison of two VFunctionDiagCommConnector objects, a left and a right side,
 * together with the diffs of the connector's two references. Those diffs are stored as entries of
 * the inherited mProperties map, keyed by their property names. The typed Left and Right accessors
 * cast the base-typed stored sides back to the connector type. Accept sends a diff visitor to this
 * node itself, and sends an element visitor to one of the two compared sides.
 */
using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
    public class FunctionDiagCommConnectorDiff : OdxElementDiff, IDiffElement
    {
        #region DiffNode Elements
        public LogicalLinkLinkDiff LogicalLinkRef
        {
            get
            {
               // The getter returns null when mProperties is absent, when nothing is stored under
               // the key, or when the stored entry is not a LogicalLinkLinkDiff.
               IDiffElement lResult = null; 
               if (mProperties != null) mProperties.TryGetValue("LogicalLinkRef", out lResult);
               return lResult as LogicalLinkLinkDiff;
            }
            // The key must match the one the getter reads exactly, or values written here are
            // never found again.
            set { mProperties["LogicalLinkRef"] = value; }
        }
        public DiagCommLinkDiff DiagCommRef
        {
            get
            {
               IDiffElement lResult = null; 
               if (mProperties != null) mProperties.TryGetValue("DiagCommRef", out lResult);
               return lResult as DiagCommLinkDiff;
            }
            set { mProperties["DiagCommRef"] = value; }
        }
        #endregion

        #region VIdentifiable Elements
        public Vector.ODXToolset.ODX220Model.VFunctionDiagCommConnector Left
        {
            get
            {
                // This yields null when the stored side is missing or is not a connector.
                return mLeft as Vector.ODXToolset.ODX220Model.VFunctionDiagCommConnector;
            }
            set
            {
                mLeft = value as Vector.ODXToolset.ODX220Model.VOdxElement;
            }
        }
        public Vector.ODXToolset.ODX220Model.VFunctionDiagCommConnector Right
        {
            get
            {
                return mRight as Vector.ODXToolset.ODX220Model.VFunctionDiagCommConnector;
            }
            set
            {
                mRight = value as Vector.ODXToolset.ODX220Model.VOdxElement;
            }
        }
        #endregion

        #region VIdentifiable Constructors
        public FunctionDiagCommConnectorDiff(Vector.ODXToolset.ODX220Model.VFunctionDiagCommConnector left,
            Vector.ODXToolset.ODX220Model.VFunctionDiagCommConnector right, DiffResult result)
            : base(left, right, result) { }

        /// <summary>
        /// The result defaults to DiffResult.Unknown when the caller gives no classification.
        /// </summary>
        public FunctionDiagCommConnectorDiff(Vector.ODXToolset.ODX220Model.VFunctionDiagCommConnector left,
            Vector.ODXToolset.ODX220Model.VFunctionDiagCommConnector right)
            : this(left, right, DiffResult.Unknown) { }

        private FunctionDiagCommConnectorDiff() : this(null,null,DiffResult.Unknown) { }
        #endregion

        #region Accept Methods
        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitFunctionDiagCommConnector(this);
        }

        public override void Accept(Vector.ODXToolset.ODX220Model.VOdxElementVisitor visitor)
        {
            // The side is chosen by Result: Added selects Right, and every other result, including
            // Unknown, selects Left.
            if (this.Result == DiffResult.Added)
            {
                visitor.VisitFunctionDiagCommConnector(this.Right);
            }
            else
            {
                visitor.VisitFunctionDiagCommConnector(this.Left);
            }
        }
        #endregion
    }
}
