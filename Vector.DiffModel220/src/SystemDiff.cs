namespace Vector.DiffModel220
{
    using Vector.ODXToolset.ODX220Model;

    /// <summary>
    /// Represents the result of a difference operation on the SYSTEM
    /// element.
    /// </summary>
    public class SystemDiff : PositionableParamDiff
    {
        /// <summary>
        /// Gets or sets the DATA-OBJECT-PROP-SNREF difference.
        /// </summary>
        public DataObjectPropLinkDiff DataObjectPropLink
        {
            get
            {
                IDiffElement element = null;
                if (mProperties != null)
                {
                    // Keyed "DataObjectPropLink", unlike SwitchKeyDiff, which uses
                    // "DataObjectPropRef" for the same kind of link.
                    mProperties.TryGetValue("DataObjectPropLink", out element);
                }

                return element as DataObjectPropLinkDiff;
            }

            set
            {
                // The setter must use the same key as the getter; assigning again overwrites the
                // earlier entry.
                mProperties["DataObjectPropLink"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the SYSPARAM difference.
        /// </summary>
        public PrimitiveTypeDiff<string> Sysparam
        {
            get
            {
                IDiffElement element = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("Sysparam", out element);
                }

                // Returns null unless the entry is exactly PrimitiveTypeDiff<string>.
                return element as PrimitiveTypeDiff<string>;
            }

            set
            {
                mProperties["Sysparam"] = value;
            }
        }
		
        /// <summary>
        /// Gets or sets the element on the left node.
        /// </summary>
        public VSystem Left
        {
            get
            {
                // Null when the left element is missing or is not a VSystem.
                return mLeft as VSystem;
            }

            set
            {
                mLeft = value;
            }
        }

        /// <summary>
        /// Gets or sets the element on the right node.
        /// </summary>
        public VSystem Right
        {
            get
            {
                return mRight as VSystem;
            }

            set
            {
                mRight = value;
            }
        }

        /// <summary>
        /// Both sides null and result Unknown; only code inside this class can use it.
        /// </summary>
        private SystemDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        /// <summary>
        /// The constructor.
        /// </summary>
        /// <param name="left">The element of the left node.</param>
        /// <param name="right">The element of the right node.</param>
        /// <param name="result">The difference result.</param>
        public SystemDiff(VSystem left, VSystem right, DiffResult result)
            : base(left, right, result)
        {
        }

        /// <summary>
        /// The constructor.
        /// </summary>
        /// <param name="left">The element of the left node.</param>
        /// <param name="right">The element of the right node.</param>
        public SystemDiff(VSystem left, VSystem right)
            : this (left, right, DiffResult.Unknown)
        {
        }
        
		/// <summary>
        /// Double dispatch to a visitor.
        /// </summary>
        /// <param name="visitor">The visitor to accept.</param>
        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitSystem(this);
        }

        /// <summary>
        /// Double dispatch to a visitor.
        /// </summary>
        /// <param name="visitor">The visitor to accept.</param>
        public override void Accept(VOdxElementVisitor visitor)
        {
            // An added SYSTEM element has only a right version, so Right is passed.
            if (Result == DiffResult.Added)
            {
                visitor.VisitSystem(Right);
            }
            else
            {
                // All other results, Unknown included, pass Left, which can be null.
                visitor.VisitSystem(Left);
            }
        }
   }
}
