namespace Vector.DiffModel220
{
    using Vector.ODXToolset.ODX220Model;

    /// <summary>
    /// Represents the result of a difference operation on the SYSTEM-ITEM
    /// element.
    /// </summary>
    public class SystemItemDiff : ConfigItemDiff
    {
        /// <summary>
        /// Gets or sets the SYSPARAM difference.
        /// </summary>
        public PrimitiveTypeDiff<string> Sysparam
        {
            get
            {
                // Null map, missing key and wrongly typed entry all give null rather than an
                // exception.
                IDiffElement element = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("Sysparam", out element);
                }

                return element as PrimitiveTypeDiff<string>;
            }

            set
            {
                // This key string must match the getter's; a later assignment replaces the earlier
                // one.
                mProperties["Sysparam"] = value;
            }
        }
		
        /// <summary>
        /// Gets or sets the element on the left node.
        /// </summary>
        public VSystemItem Left
        {
            get
            {
                // Null unless a VSystemItem was stored as the left element.
                return mLeft as VSystemItem;
            }

            set
            {
                mLeft = value;
            }
        }

        /// <summary>
        /// Gets or sets the element on the right node.
        /// </summary>
        public VSystemItem Right
        {
            get
            {
                return mRight as VSystemItem;
            }

            set
            {
                mRight = value;
            }
        }

        /// <summary>
        /// Starts with no elements on either side and an Unknown result; private to this class.
        /// </summary>
        private SystemItemDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        /// <summary>
        /// The constructor.
        /// </summary>
        /// <param name="left">The element of the left node.</param>
        /// <param name="right">The element of the right node.</param>
        /// <param name="result">The difference result.</param>
        public SystemItemDiff(VSystemItem left, VSystemItem right, DiffResult result)
            : base(left, right, result)
        {
        }

        /// <summary>
        /// The constructor.
        /// </summary>
        /// <param name="left">The element of the left node.</param>
        /// <param name="right">The element of the right node.</param>
        public SystemItemDiff(VSystemItem left, VSystemItem right)
            : this (left, right, DiffResult.Unknown)
        {
        }
        
		/// <summary>
        /// Double dispatch to a visitor.
        /// </summary>
        /// <param name="visitor">The visitor to accept.</param>
        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitSystemItem(this);
        }

        /// <summary>
        /// Double dispatch to a visitor.
        /// </summary>
        /// <param name="visitor">The visitor to accept.</param>
        public override void Accept(VOdxElementVisitor visitor)
        {
            // An added item exists only in the right version, so Right is handed over.
            if (Result == DiffResult.Added)
            {
                visitor.VisitSystemItem(Right);
            }
            else
            {
                // Every other result hands over Left, which is null if none was supplied.
                visitor.VisitSystemItem(Left);
            }
        }
    }
}
