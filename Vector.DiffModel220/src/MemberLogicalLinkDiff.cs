using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
    /// <summary>
    /// DiffModel for MemberLogicalLink.
    /// </summary>
    public class MemberLogicalLinkDiff : LogicalLinkDiff, IDiffElement
    {
        /// <summary>
        /// Gets or sets the left ODX element.
        /// </summary>
        public VMemberLogicalLink Left
        {
            // No properties of its own are declared here. Only the element casts and visitor
            // dispatch are specific to this type.
            get
            {
                // A left element of another logical link type gives null, not an exception.
                return this.mLeft as VMemberLogicalLink;
            }
            set
            {
                this.mLeft = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the right ODX element.
        /// </summary>
        public VMemberLogicalLink Right
        {
            get
            {
                return this.mRight as VMemberLogicalLink;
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
        public MemberLogicalLinkDiff(VMemberLogicalLink left, VMemberLogicalLink right, DiffResult result)
            : base(left, right, result)
        {
            
        }
        /// <summary>
        /// Create a new instance of this class.
        /// </summary>
        /// <param name="left">The left ODX element.</param>
        /// <param name="right">The right ODX element.</param>
        public MemberLogicalLinkDiff(VMemberLogicalLink left, VMemberLogicalLink right)
            : this(left, right, DiffResult.Unknown)
        {
            
        }
        
        /// <summary>
        /// Creates a diff with both sides null and an Unknown result.
        /// </summary>
        private MemberLogicalLinkDiff()
            : this(null, null, DiffResult.Unknown)
        {   }

        /// <summary>
        /// Accepts an ODX Diff Model visitor.
        /// </summary>
        /// <param name="visitor">The visitor.</param>
        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitMemberLogicalLink(this);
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
            // Only Added goes to Right. Deleted, Changed, Equal and Unknown visit Left, so those
            // cases need a left element.
            if (this.Result == DiffResult.Added)
            {                
                visitor.VisitMemberLogicalLink(this.Right);
            }
            else // DiffResult.Deleted, Changed, Equal, Unknown
            {
                visitor.VisitMemberLogicalLink(this.Left);
            }
        }
    }
}
