using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
    /// <summary>
    /// DiffModel for MatchingRequestParam.
    /// </summary>
    public class MatchingRequestParamDiff : PositionableParamDiff, IDiffElement
    {
        /// <summary>
        /// Gets or sets the RequestBytePos.
        /// </summary>
        public PrimitiveTypeDiff<int> RequestBytePos
        {
            // Only an int diff is returned. A PrimitiveTypeDiff<uint> stored under this key is a
            // different type and reads as null.
            get
            {
                IDiffElement diff = null;
                if (this.mProperties != null)
                {
                    this.mProperties.TryGetValue("RequestBytePos", out diff);
                }
                return diff as PrimitiveTypeDiff<int>;
            }
            set
            {
                // Same key as the getter. A mismatch stores a value that is never read back.
                this.mProperties["RequestBytePos"] = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the ByteLength.
        /// </summary>
        public PrimitiveTypeDiff<uint> ByteLength
        {
            // Lengths are unsigned, so an entry recorded as an int diff under this key reads back
            // as null.
            get
            {
                IDiffElement diff = null;
                if (this.mProperties != null)
                {
                    this.mProperties.TryGetValue("ByteLength", out diff);
                }
                return diff as PrimitiveTypeDiff<uint>;
            }
            set
            {
                this.mProperties["ByteLength"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the left ODX element.
        /// </summary>
        public VMatchingRequestParam Left
        {
            get
            {
                // Returns null when the stored element is not a VMatchingRequestParam.
                return this.mLeft as VMatchingRequestParam;
            }
            set
            {
                this.mLeft = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the right ODX element.
        /// </summary>
        public VMatchingRequestParam Right
        {
            get
            {
                return this.mRight as VMatchingRequestParam;
            }
            set
            {
                this.mRight = value;
            }
        }
        
        /// <summary>
        /// Create a new instance of this class.
        /// </summary>
        /// <param name="left">The left ODX element.</param>
        /// <param name="right">The right ODX element.</param>
        /// <param name="result">The result.</param>
        public MatchingRequestParamDiff(VMatchingRequestParam left, VMatchingRequestParam right, DiffResult result)
            : base(left, right, result)
        {
            
        }
        /// <summary>
        /// Create a new instance of this class.
        /// </summary>
        /// <param name="left">The left ODX element.</param>
        /// <param name="right">The right ODX element.</param>
        public MatchingRequestParamDiff(VMatchingRequestParam left, VMatchingRequestParam right)
            : this(left, right, DiffResult.Unknown)
        {
            
        }
        
        /// <summary>
        /// Results in a diff with no elements and an Unknown result.
        /// </summary>
        private MatchingRequestParamDiff()
            : this(null, null, DiffResult.Unknown)
        {   }

        /// <summary>
        /// Accepts an ODX Diff Model visitor.
        /// </summary>
        /// <param name="visitor">The visitor.</param>
        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitMatchingRequestParam(this);
        }
        
        /// <summary>
        /// Accepts an ODX visitor.
        /// </summary>
        /// <param name="visitor">The visitor.</param>
        /// <remarks>
        /// Redirects to the visit function of this / the added object.
        /// </remarks>
        public override void Accept(VOdxElementVisitor visitor)
        {
            // Right is visited only for Added. All other results visit Left, which then has to be
            // present.
            if (this.Result == DiffResult.Added)
            {                
                visitor.VisitMatchingRequestParam(this.Right);
            }
            else // DiffResult.Deleted, Changed, Equal, Unknown
            {
                visitor.VisitMatchingRequestParam(this.Left);
            }
        }
    }
}
