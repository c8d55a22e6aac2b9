using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
    /// <summary>
    /// DiffModel for ModelYear.
    /// </summary>
    public class ModelYearDiff : InfoComponentDiff, IDiffElement
    {
        /// <summary>
        /// Gets or sets the left ODX element.
        /// </summary>
        public VModelYear Left
        {
            // No properties are declared here. Only the typed element access and visitor dispatch
            // differ from the base.
            get
            {
                // Returns null when the stored left element is not a VModelYear.
                return this.mLeft as VModelYear;
            }
            set
            {
                this.mLeft = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the right ODX element.
        /// </summary>
        public VModelYear Right
        {
            get
            {
                return this.mRight as VModelYear;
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
        public ModelYearDiff(VModelYear left, VModelYear right, DiffResult result)
            : base(left, right, result)
        {
            
        }
        /// <summary>
        /// Create a new instance of this class.
        /// </summary>
        /// <param name="left">The left ODX element.</param>
        /// <param name="right">The right ODX element.</param>
        public ModelYearDiff(VModelYear left, VModelYear right)
            : this(left, right, DiffResult.Unknown)
        {
            
        }
        
        /// <summary>
        /// Creates a diff with no elements and an Unknown result.
        /// </summary>
        private ModelYearDiff()
            : this(null, null, DiffResult.Unknown)
        {   }

        /// <summary>
        /// Accepts an ODX Diff Model visitor.
        /// </summary>
        /// <param name="visitor">The visitor.</param>
        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitModelYear(this);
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
            // Only Added visits Right. Deleted, Changed, Equal and Unknown visit Left, which then
            // must be set.
            if (this.Result == DiffResult.Added)
            {                
                visitor.VisitModelYear(this.Right);
            }
            else // DiffResult.Deleted, Changed, Equal, Unknown
            {
                visitor.VisitModelYear(this.Left);
            }
        }
    }
}
