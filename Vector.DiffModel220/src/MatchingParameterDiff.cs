using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
    /// <summary>
    /// DiffModel for MatchingParameter.
    /// </summary>
    public class MatchingParameterDiff : OdxElementDiff, IDiffElement
    {
        /// <summary>
        /// Gets or sets the ExpectedValue.
        /// </summary>
        public PrimitiveTypeDiff<string> ExpectedValue
        {
            // Returns null when there is no property table, no "ExpectedValue" entry, or an entry
            // that is not a string diff.
            get
            {
                IDiffElement diff = null;
                if (this.mProperties != null)
                {
                    this.mProperties.TryGetValue("ExpectedValue", out diff);
                }
                return diff as PrimitiveTypeDiff<string>;
            }
            set
            {
                // The getter reads the same literal key. Renaming one without the other breaks the
                // lookup.
                this.mProperties["ExpectedValue"] = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the DiagCommSnref.
        /// </summary>
        public DiagCommLinkDiff DiagCommSnref
        {
            get
            {
                IDiffElement diff = null;
                if (this.mProperties != null)
                {
                    this.mProperties.TryGetValue("DiagCommSnref", out diff);
                }
                return diff as DiagCommLinkDiff;
            }
            set
            {
                this.mProperties["DiagCommSnref"] = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the OutParamIfLink.
        /// </summary>
        public OutParamIfLinkDiff OutParamIfLink
        {
            // A missing entry and an entry of the wrong diff type both come back as null.
            get
            {
                IDiffElement diff = null;
                if (this.mProperties != null)
                {
                    this.mProperties.TryGetValue("OutParamIfLink", out diff);
                }
                return diff as OutParamIfLinkDiff;
            }
            set
            {
                this.mProperties["OutParamIfLink"] = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the left ODX element.
        /// </summary>
        public VMatchingParameter Left
        {
            get
            {
                // Yields null if the stored left element is not a VMatchingParameter.
                return this.mLeft as VMatchingParameter;
            }
            set
            {
                this.mLeft = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the right ODX element.
        /// </summary>
        public VMatchingParameter Right
        {
            get
            {
                return this.mRight as VMatchingParameter;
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
        public MatchingParameterDiff(VMatchingParameter left, VMatchingParameter right, DiffResult result)
            : base(left, right, result)
        {
            
        }
        /// <summary>
        /// Create a new instance of this class.
        /// </summary>
        /// <param name="left">The left ODX element.</param>
        /// <param name="right">The right ODX element.</param>
        public MatchingParameterDiff(VMatchingParameter left, VMatchingParameter right)
            : this(left, right, DiffResult.Unknown)
        {
            
        }
        
        /// <summary>
        /// Produces an empty diff: no elements and an Unknown result.
        /// </summary>
        private MatchingParameterDiff()
            : this(null, null, DiffResult.Unknown)
        {   }

        /// <summary>
        /// Accepts an ODX Diff Model visitor.
        /// </summary>
        /// <param name="visitor">The visitor.</param>
        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitMatchingParameter(this);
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
            // Only Added visits Right. Deleted, Changed, Equal and Unknown visit Left, so those
            // results need a left element.
            if (this.Result == DiffResult.Added)
            {                
                visitor.VisitMatchingParameter(this.Right);
            }
            else // DiffResult.Deleted, Changed, Equal, Unknown
            {
                visitor.VisitMatchingParameter(this.Left);
            }
        }
    }
}
