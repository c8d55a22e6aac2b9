namespace Vector.DiffModel220
{
    using Vector.ODXToolset.ODX220Model;

    /// <summary>
    /// Represents the result of a difference operation on the TABLE-DIAG-COMM-CONNECTOR
    /// element.
    /// </summary>
    public class TableDiagCommConnectorDiff : OdxElementDiff
    {
        /// <summary>
        /// Gets or sets the SEMANTIC difference.
        /// </summary>
        public PrimitiveTypeDiff<string> Semantic
        {
            get
            {
                // The map is checked for null first; a missing key or a non-string diff also
                // yields null.
                IDiffElement element = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("Semantic", out element);
                }

                return element as PrimitiveTypeDiff<string>;
            }

            set
            {
                // Assigning again replaces the previous semantic difference under this key.
                mProperties["Semantic"] = value;
            }
        }
		
        /// <summary>
        /// Gets or sets the DIAG-COMM-SNREF difference.
        /// </summary>
        public DiagCommLinkDiff DiagCommLink
        {
            get
            {
                IDiffElement element = null;
                if (mProperties != null)
                {
                    // Keyed "DiagCommLink", while SubComponentParamConnectorDiff stores its
                    // DIAG-COMM-SNREF difference under "DiagCommSnref".
                    mProperties.TryGetValue("DiagCommLink", out element);
                }
                return element as DiagCommLinkDiff;
            }
            set
            {
                // The setter and getter must use the same key, or the stored link difference
                // cannot be read back.
                mProperties["DiagCommLink"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the element on the left node.
        /// </summary>
        public VTableDiagCommConnector Left
        {
            get
            {
                // Null when no left element was set or it is not a VTableDiagCommConnector.
                return mLeft as VTableDiagCommConnector;
            }

            set
            {
                mLeft = value;
            }
        }

        /// <summary>
        /// Gets or sets the element on the right node.
        /// </summary>
        public VTableDiagCommConnector Right
        {
            get
            {
                return mRight as VTableDiagCommConnector;
            }

            set
            {
                mRight = value;
            }
        }

        /// <summary>
        /// Neither side set and result Unknown; not callable from outside this class.
        /// </summary>
        private TableDiagCommConnectorDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        /// <summary>
        /// The constructor.
        /// </summary>
        /// <param name="left">The element of the left node.</param>
        /// <param name="right">The element of the right node.</param>
        /// <param name="result">The difference result.</param>
        public TableDiagCommConnectorDiff(VTableDiagCommConnector left, VTableDiagCommConnector right, DiffResult result)
            : base(left, right, result)
        {
        }

        /// <summary>
        /// The constructor.
        /// </summary>
        /// <param name="left">The element of the left node.</param>
        /// <param name="right">The element of the right node.</param>
        public TableDiagCommConnectorDiff(VTableDiagCommConnector left, VTableDiagCommConnector right)
            : this (left, right, DiffResult.Unknown)
        {
        }
        
		/// <summary>
        /// Double dispatch to a visitor.
        /// </summary>
        /// <param name="visitor">The visitor to accept.</param>
        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitTableDiagCommConnector(this);
        }

        /// <summary>
        /// Double dispatch to a visitor.
        /// </summary>
        /// <param name="visitor">The visitor to accept.</param>
        public override void Accept(VOdxElementVisitor visitor)
        {
            // An added connector has only a right version, so Right is visited.
            if (Result == DiffResult.Added)
            {
                visitor.VisitTableDiagCommConnector(Right);
            }
            else
            {
                // Any other result visits Left, which is null when no left element was given.
                visitor.VisitTableDiagCommConnector(Left);
            }
        }  
    }
}
