namespace Vector.DiffModel220
{
    using Vector.ODXToolset.ODX220Model;

    /// <summary>
    /// Represents the result of a difference operation on the SW-VARIABLE
    /// element.
    /// </summary>
    public class SwVariableDiff : QualifiedDiff
    {
        /// <summary>
        /// Gets or sets the ORIGIN difference.
        /// </summary>
        public PrimitiveTypeDiff<string> Origin
        {
            get
            {
                // The map is checked for null first; a missing key leaves element null, and so
                // does the cast for a non-string diff.
                IDiffElement element = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("Origin", out element);
                }

                return element as PrimitiveTypeDiff<string>;
            }

            set
            {
                // Replaces any origin difference stored earlier under the same key.
                mProperties["Origin"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the OID difference.
        /// </summary>
        public PrimitiveTypeDiff<string> Oid
        {
            get
            {
                IDiffElement element = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("Oid", out element);
                }

                // Oid uses the same key text as in SubComponentParamConnectorDiff, but each
                // instance has its own map, so they do not collide.
                return element as PrimitiveTypeDiff<string>;
            }

            set
            {
                mProperties["Oid"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the element on the left node.
        /// </summary>
        public VSwVariable Left
        {
            get
            {
                // Null when no left element was given or it is not a VSwVariable.
                return mLeft as VSwVariable;
            }

            set
            {
                mLeft = value;
            }
        }

        /// <summary>
        /// Gets or sets the element on the right node.
        /// </summary>
        public VSwVariable Right
        {
            get
            {
                return mRight as VSwVariable;
            }

            set
            {
                mRight = value;
            }
        }

        /// <summary>
        /// Leaves both sides null with an Unknown result; not reachable from outside the class.
        /// </summary>
        private SwVariableDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        /// <summary>
        /// The constructor.
        /// </summary>
        /// <param name="left">The element of the left node.</param>
        /// <param name="right">The element of the right node.</param>
        /// <param name="result">The difference result.</param>
        public SwVariableDiff(VSwVariable left, VSwVariable right, DiffResult result)
            : base(left, right, result)
        {
        }

        /// <summary>
        /// The constructor.
        /// </summary>
        /// <param name="left">The element of the left node.</param>
        /// <param name="right">The element of the right node.</param>
        public SwVariableDiff(VSwVariable left, VSwVariable right)
            : this (left, right, DiffResult.Unknown)
        {
        }
        
		/// <summary>
        /// Double dispatch to a visitor.
        /// </summary>
        /// <param name="visitor">The visitor to accept.</param>
        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitSwVariable(this);
        }

        /// <summary>
        /// Double dispatch to a visitor.
        /// </summary>
        /// <param name="visitor">The visitor to accept.</param>
        public override void Accept(VOdxElementVisitor visitor)
        {
            // An added variable exists only on the right, so Right is visited.
            if (Result == DiffResult.Added)
            {
                visitor.VisitSwVariable(Right);
            }
            else
            {
                // For every other result Left is visited, even if it was never set.
                visitor.VisitSwVariable(Left);
            }
        }
    }
}
