namespace Vector.DiffModel220
{
    using Vector.ODXToolset.ODX220Model;

    /// <summary>
    /// Represents the result of a difference operation on the SUBCOMPONENT-PATTERN
    /// element.
    /// </summary>
    public class SubComponentPatternDiff : OdxElementDiff
    {
        /// <summary>
        /// Gets or sets the MATCHING-PARAMETER difference.
        /// </summary>
        public MatchingParameterCollectionDiff MatchingParameterCollection
        {
            get
            {
                // Returns null when the map is null, the key is absent or the entry is not a
                // MatchingParameterCollectionDiff.
                IDiffElement element = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("MatchingParameterCollection", out element);
                }

                return element as MatchingParameterCollectionDiff;
            }

            set
            {
                // Uses the same key string as the getter; changing one without the other hides the
                // stored value.
                mProperties["MatchingParameterCollection"] = value;
            }
        }
		
        /// <summary>
        /// Gets or sets the element on the left node.
        /// </summary>
        public VSubComponentPattern Left
        {
            get
            {
                // Null unless a VSubComponentPattern was stored as the left element.
                return mLeft as VSubComponentPattern;
            }

            set
            {
                mLeft = value;
            }
        }

        /// <summary>
        /// Gets or sets the element on the right node.
        /// </summary>
        public VSubComponentPattern Right
        {
            get
            {
                return mRight as VSubComponentPattern;
            }

            set
            {
                mRight = value;
            }
        }

        /// <summary>
        /// Neither side is set and the result is Unknown; this constructor is not visible outside
        /// the class.
        /// </summary>
        private SubComponentPatternDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        /// <summary>
        /// The constructor.
        /// </summary>
        /// <param name="left">The element of the left node.</param>
        /// <param name="right">The element of the right node.</param>
        /// <param name="result">The difference result.</param>
        public SubComponentPatternDiff(VSubComponentPattern left, VSubComponentPattern right, DiffResult result)
            : base(left, right, result)
        {
        }

        /// <summary>
        /// The constructor.
        /// </summary>
        /// <param name="left">The element of the left node.</param>
        /// <param name="right">The element of the right node.</param>
        public SubComponentPatternDiff(VSubComponentPattern left, VSubComponentPattern right)
            : this (left, right, DiffResult.Unknown)
        {
        }
        
		/// <summary>
        /// Double dispatch to a visitor.
        /// </summary>
        /// <param name="visitor">The visitor to accept.</param>
        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitSubComponentPattern(this);
        }

        /// <summary>
        /// Double dispatch to a visitor.
        /// </summary>
        /// <param name="visitor">The visitor to accept.</param>
        public override void Accept(VOdxElementVisitor visitor)
        {
            // Added means only the right version holds the element, so Right is passed.
            if (Result == DiffResult.Added)
            {
                visitor.VisitSubComponentPattern(Right);
            }
            else
            {
                // All other results visit Left, even when it is null.
                visitor.VisitSubComponentPattern(Left);
            }
        }
   }
}
