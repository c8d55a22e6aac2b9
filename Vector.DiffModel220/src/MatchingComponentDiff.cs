using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
    /// <summary>
    /// DiffModel for MatchingComponent.
    /// </summary>
    public class MatchingComponentDiff : OdxElementDiff, IDiffElement
    {
        /// <summary>
        /// Gets or sets the ExpectedValue.
        /// </summary>
        public PrimitiveTypeDiff<string> ExpectedValue
        {
            // Returns null when the property table is absent, the key is missing, or the stored
            // entry is not a string diff.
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
                // The key string is shared with the getter. Both must change together or the value
                // is lost to readers.
                this.mProperties["ExpectedValue"] = value;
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
        /// Gets or sets the MultipleEcuJobLinkDiagCommLinkChoice.
        /// </summary>
        public IMultipleEcuJobLinkDiagCommLinkChoiceDiff MultipleEcuJobLinkDiagCommLinkChoice
        {
            // Any stored diff that implements the choice interface is returned. Entries of other
            // types under this key read back as null.
            get
            {
                IDiffElement diff = null;
                if (this.mProperties != null)
                {
                    this.mProperties.TryGetValue("MultipleEcuJobLinkDiagCommLinkChoice", out diff);
                }
                return diff as IMultipleEcuJobLinkDiagCommLinkChoiceDiff;
            }
            set
            {
                this.mProperties["MultipleEcuJobLinkDiagCommLinkChoice"] = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the left ODX element.
        /// </summary>
        public VMatchingComponent Left
        {
            get
            {
                // A stored element of another type yields null here, not an exception.
                return this.mLeft as VMatchingComponent;
            }
            set
            {
                this.mLeft = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the right ODX element.
        /// </summary>
        public VMatchingComponent Right
        {
            get
            {
                return this.mRight as VMatchingComponent;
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
        public MatchingComponentDiff(VMatchingComponent left, VMatchingComponent right, DiffResult result)
            : base(left, right, result)
        {
            
        }
        /// <summary>
        /// Create a new instance of this class.
        /// </summary>
        /// <param name="left">The left ODX element.</param>
        /// <param name="right">The right ODX element.</param>
        public MatchingComponentDiff(VMatchingComponent left, VMatchingComponent right)
            : this(left, right, DiffResult.Unknown)
        {
            
        }
        
        /// <summary>
        /// Creates a diff with both elements null and an Unknown result.
        /// </summary>
        private MatchingComponentDiff()
            : this(null, null, DiffResult.Unknown)
        {   }

        /// <summary>
        /// Accepts an ODX Diff Model visitor.
        /// </summary>
        /// <param name="visitor">The visitor.</param>
        public override void Accept(OdxDiffModelVisitor visitor)
        {
            // The diff object is passed, so the visitor works on the recorded differences rather
            // than on raw elements.
            visitor.VisitMatchingComponent(this);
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
            // Right is used only for Added. Every other result, Unknown included, visits Left,
            // which must then be set.
            if (this.Result == DiffResult.Added)
            {                
                visitor.VisitMatchingComponent(this.Right);
            }
            else // DiffResult.Deleted, Changed, Equal, Unknown
            {
                visitor.VisitMatchingComponent(this.Left);
            }
        }
    }
}
