/*
 * Records the comparison of a left and a right VFunctionOutParam together with a DiffResult. Child
 * comparisons for the unit link, physical type, out-param link and connector are kept in the
 * inherited mProperties map under keys equal to the property names. Each getter looks up its entry
 * and casts it, so a missing map, a missing key or an entry of another type yields null. Two
 * Accept overloads let a visitor walk either the diff objects themselves or the compared model
 * elements.
 */
using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
    public class FunctionOutParamDiff : QualifiedDiff, IDiffElement
    {
        public UnitLinkDiff UnitRef
        {
            get
            {
                // Stays null when mProperties is missing or has no "UnitRef" entry; the as-cast
                // also turns an entry of another diff type into null instead of throwing.
                IDiffElement element = null;
                if (mProperties != null)
                    mProperties.TryGetValue("UnitRef", out element);
                return element as UnitLinkDiff;
            }
            set
            {
                // Assigning through the indexer replaces any earlier entry under this key. The
                // literal must match the one the getter reads, because that string is the only
                // link between the two.
                mProperties["UnitRef"] = value;
            }
        }

        public PhysicalTypeDiff PhysicalType
        {
            get
            {
                IDiffElement element = null;
                if (mProperties != null)
                    mProperties.TryGetValue("PhysicalType", out element);
                return element as PhysicalTypeDiff;
            }
            set
            {
                mProperties["PhysicalType"] = value;
            }
        }

        public OutParamIfLinkDiff OutParamIfSnref
        {
            get
            {
                IDiffElement element = null;
                if (mProperties != null)
                    mProperties.TryGetValue("OutParamIfSnref", out element);
                return element as OutParamIfLinkDiff;
            }
            set
            {
                mProperties["OutParamIfSnref"] = value;
            }
        }

        public FunctionDiagCommConnectorDiff FunctionDiagCommConnector
        {
            get
            {
                IDiffElement element = null;
                if (mProperties != null)
                    mProperties.TryGetValue("FunctionDiagCommConnector", out element);
                return element as FunctionDiagCommConnectorDiff;
            }
            set
            {
                mProperties["FunctionDiagCommConnector"] = value;
            }
        }

        public VFunctionOutParam Left
        {
            get
            {
                // Typed view over the shared mLeft field; returns null if the stored object is not
                // a VFunctionOutParam.
                return mLeft as VFunctionOutParam;
            }
            set
            {
                mLeft = value;
            }
        }

        public VFunctionOutParam Right
        {
            get
            {
                return mRight as VFunctionOutParam;
            }
            set
            {
                mRight = value;
            }
        }

        public FunctionOutParamDiff(VFunctionOutParam left, VFunctionOutParam right, DiffResult result)
            : base(left, right, result)
        {
        }

        public FunctionOutParamDiff(VFunctionOutParam left, VFunctionOutParam right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        /// <summary>
        /// The parameterless form yields a diff with both sides null and result Unknown, so Left
        /// and Right read back null.
        /// </summary>
        private FunctionOutParamDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(Vector.DiffModel220.OdxDiffModelVisitor visitor)
        {
            visitor.VisitFunctionOutParam(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // An Added diff is visited through its right element. Every other result, Unknown
            // included, visits Left, which is null if no left element was given.
            if(this.Result == DiffResult.Added)
                visitor.VisitFunctionOutParam(this.Right);
            else
                visitor.VisitFunctionOutParam(this.Left);
        }
    }
}
