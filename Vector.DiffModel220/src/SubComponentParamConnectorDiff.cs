namespace Vector.DiffModel220
{
    using Vector.ODXToolset.ODX220Model;

    /// <summary>
    /// Represents the result of a difference operation on the SUBCOMPONENT-PARAM-CONNECTOR 
    /// element.
    /// </summary>
    public class SubComponentParamConnectorDiff : QualifiedDiff
    {
        /// <summary>
        /// Gets or sets the DIAG-COMM-SNREF difference.
        /// </summary>
        public DiagCommLinkDiff DiagCommSnref
        {
            get
            {
                // A null property map, a missing key or an entry of another type all make this
                // getter return null instead of throwing.
                IDiffElement element = null;
                if (mProperties != null)
                {
                    // This key must match the one the setter writes character for character, or
                    // the getter always returns null.
                    mProperties.TryGetValue("DiagCommSnref", out element);
                }

                return element as DiagCommLinkDiff;
            }

            set
            {
                // Assigning again under this key replaces the earlier difference, so each property
                // holds at most one entry.
                mProperties["DiagCommSnref"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the OUT-PARAM-IF-SNREF difference.
        /// </summary>
        public OutParamIfLinkCollectionDiff OutParamIfLinkCollection
        {
            get
            {
                IDiffElement element = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("OutParamIfLinkCollection", out element);
                }

                return element as OutParamIfLinkCollectionDiff;
            }

            set
            {
                mProperties["OutParamIfLinkCollection"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the IN-PARAM-IF-SNREF difference.
        /// </summary>
        public InParamIfLinkCollectionDiff InParamIfLinkCollection
        {
            get
            {
                IDiffElement element = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("InParamIfLinkCollection", out element);
                }

                return element as InParamIfLinkCollectionDiff;
            }

            set
            {
                mProperties["InParamIfLinkCollection"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the ID difference.
        /// </summary>
        public PrimitiveTypeDiff<string> Id
        {
            get
            {
                IDiffElement element = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("Id", out element);
                }

                // The cast needs exactly PrimitiveTypeDiff<string>; a primitive diff with another
                // type argument reads as null.
                return element as PrimitiveTypeDiff<string>;
            }

            set
            {
                mProperties["Id"] = value;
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
        public VSubComponentParamConnector Left
        {
            get
            {
                // Null when no left element was set or the stored element is not a
                // VSubComponentParamConnector.
                return mLeft as VSubComponentParamConnector;
            }

            set
            {
                mLeft = value;
            }
        }

        /// <summary>
        /// Gets or sets the element on the right node.
        /// </summary>
        public VSubComponentParamConnector Right
        {
            get
            {
                return mRight as VSubComponentParamConnector;
            }

            set
            {
                mRight = value;
            }
        }

        /// <summary>
        /// Builds an instance with neither side set and an Unknown result; only code inside this
        /// class can call it.
        /// </summary>
        private SubComponentParamConnectorDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        /// <summary>
        /// The constructor.
        /// </summary>
        /// <param name="left">The element of the left node.</param>
        /// <param name="right">The element of the right node.</param>
        /// <param name="result">The difference result.</param>
        public SubComponentParamConnectorDiff(VSubComponentParamConnector left, VSubComponentParamConnector right, DiffResult result)
            : base(left, right, result)
        {
        }

        /// <summary>
        /// The constructor.
        /// </summary>
        /// <param name="left">The element of the left node.</param>
        /// <param name="right">The element of the right node.</param>
        public SubComponentParamConnectorDiff(VSubComponentParamConnector left, VSubComponentParamConnector right)
            : this (left, right, DiffResult.Unknown)
        {
        }
        
		/// <summary>
        /// Double dispatch to a visitor.
        /// </summary>
        /// <param name="visitor">The visitor to accept.</param>
        public override void Accept(OdxDiffModelVisitor visitor)
        {
            // The diff visitor receives this object itself, so it sees both sides and every
            // per-property difference.
            visitor.VisitSubComponentParamConnector(this);
        }

        /// <summary>
        /// Double dispatch to a visitor.
        /// </summary>
        /// <param name="visitor">The visitor to accept.</param>
        public override void Accept(VOdxElementVisitor visitor)
        {
            // An added element exists only in the right version, so the element visitor gets Right
            // in that case.
            if (Result == DiffResult.Added)
            {
                visitor.VisitSubComponentParamConnector(Right);
            }
            else
            {
                // Every other result, Unknown included, visits Left, which is null if no left
                // element was given.
                visitor.VisitSubComponentParamConnector(Left);
            }
        }
   }
}
