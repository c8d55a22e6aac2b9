using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
    /// <summary>
    /// DiffModel for MatchingBaseVariantParameter.
    /// </summary>
    public class MatchingBaseVariantParameterDiff : OdxElementDiff, IDiffElement
    {
        /// <summary>
        /// Gets or sets the ExpectedValue.
        /// </summary>
        public PrimitiveTypeDiff<string> ExpectedValue
        {
            // Returns null in three cases: there is no property table, nothing was stored under
            // "ExpectedValue", or the stored entry is not a string diff.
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
                // The key must match the getter's key exactly. A different spelling stores the
                // value where the getter never looks.
                this.mProperties["ExpectedValue"] = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the UsePhysicalAddressing.
        /// </summary>
        public PrimitiveTypeDiff<bool> UsePhysicalAddressing
        {
            // The entry must be a bool diff. An entry of any other primitive type under this key
            // reads back as null.
            get
            {
                IDiffElement diff = null;
                if (this.mProperties != null)
                {
                    this.mProperties.TryGetValue("UsePhysicalAddressing", out diff);
                }
                return diff as PrimitiveTypeDiff<bool>;
            }
            set
            {
                this.mProperties["UsePhysicalAddressing"] = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the DiagCommSnref.
        /// </summary>
        public DiagCommLinkDiff DiagCommSnref
        {
            // A null result means no link diff was recorded under "DiagCommSnref" for this pair.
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
        public VMatchingBaseVariantParameter Left
        {
            get
            {
                // The base holds the element as a general type. If it is not a
                // VMatchingBaseVariantParameter, the cast yields null instead of throwing.
                return this.mLeft as VMatchingBaseVariantParameter;
            }
            set
            {
                this.mLeft = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the right ODX element.
        /// </summary>
        public VMatchingBaseVariantParameter Right
        {
            get
            {
                return this.mRight as VMatchingBaseVariantParameter;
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
        public MatchingBaseVariantParameterDiff(VMatchingBaseVariantParameter left, VMatchingBaseVariantParameter right, DiffResult result)
            : base(left, right, result)
        {
            
        }
        /// <summary>
        /// Create a new instance of this class.
        /// </summary>
        /// <param name="left">The left ODX element.</param>
        /// <param name="right">The right ODX element.</param>
        public MatchingBaseVariantParameterDiff(VMatchingBaseVariantParameter left, VMatchingBaseVariantParameter right)
            : this(left, right, DiffResult.Unknown)
        {
            
        }
        
        /// <summary>
        /// Builds a diff with no left or right element and an Unknown result.
        /// </summary>
        private MatchingBaseVariantParameterDiff()
            : this(null, null, DiffResult.Unknown)
        {   }

        /// <summary>
        /// Accepts an ODX Diff Model visitor.
        /// </summary>
        /// <param name="visitor">The visitor.</param>
        public override void Accept(OdxDiffModelVisitor visitor)
        {
            // Passes the diff itself rather than either ODX element, so diff-model visitors see
            // the recorded property diffs.
            visitor.VisitMatchingBaseVariantParameter(this);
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
            // Only an Added result visits the right element. Deleted, Changed, Equal and Unknown
            // all visit the left one, so for those results the left element has to be set or the
            // visitor receives null.
            if (this.Result == DiffResult.Added)
            {                
                visitor.VisitMatchingBaseVariantParameter(this.Right);
            }
            else // DiffResult.Deleted, Changed, Equal, Unknown
            {
                visitor.VisitMatchingBaseVariantParameter(this.Left);
            }
        }
    }
}
