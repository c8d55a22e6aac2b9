using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
    /// <summary>
    /// Diff model for VSizedefPhysSegment
    /// </summary>
    public class SizedefPhysSegmentDiff : PhysSegmentDiff {

        /// <summary>
        /// Size diff.
        /// </summary>
		public PrimitiveTypeDiff<uint> Size {

			// Size is kept in the property map under "Size". The getter and setter must share that
			// exact key.
			get {

				IDiffElement lResult = null;

				// Without a property map Size counts as not compared and the getter returns null.
				if( this.mProperties != null )
				{
					this.mProperties.TryGetValue( "Size", out lResult );
				}

				// Also null when the stored entry is not a PrimitiveTypeDiff<uint>.
				return lResult as PrimitiveTypeDiff<uint> ;
			}

			set {

				// Overwrites any earlier Size diff; assigning null makes the getter return null.
				this.mProperties[ "Size" ] = value;
			}
		} // property Size
        
        /// <summary>
        /// Gets or sets the left value.
        /// </summary>
        /// <value>The left.</value>
		public VSizedefPhysSegment Left
        {
			// Null if the stored left object is not a VSizedefPhysSegment.
			get { return this.mLeft as VSizedefPhysSegment; }
			set { this.mLeft = value; }
		}

        /// <summary>
        /// Gets or sets the right value.
        /// </summary>
        /// <value>The right.</value>
        public VSizedefPhysSegment Right
        {
            get { return this.mRight as VSizedefPhysSegment; }
			set { this.mRight = value;}
		}
      
        /// <summary>
        /// Initializes a new instance of the <see cref="SizedefPhysSegmentDiff"/> class.
        /// </summary>
        /// <param name="left">The left diff base value.</param>
        /// <param name="right">The right diff base value.</param>
        /// <param name="result">The diff result.</param>
        public SizedefPhysSegmentDiff(VSizedefPhysSegment left, VSizedefPhysSegment right, DiffResult result)
			:
            base(left, right, result)
        { }

        /// <summary>
        /// Initializes a new instance of the <see cref="SizedefPhysSegmentDiff"/> class.
        /// </summary>
        /// <param name="left">The left diff base value.</param>
        /// <param name="right">The right diff base value.</param>
        public SizedefPhysSegmentDiff(VSizedefPhysSegment left, VSizedefPhysSegment right)
			:
            this(left, right, DiffResult.Unknown)
        { }

        /// <summary>
        /// Initializes a new instance of the <see cref="SizedefPhysSegmentDiff"/> class.
		/// This constructor must not be used. It is declared private to prevent visibility.
        /// </summary>
		private SizedefPhysSegmentDiff() : this(null, null, DiffResult.Unknown)
		{
		}

		/// <summary>
		/// Accepts the specified OdxDiffModel visitor.
		/// </summary>
		/// <param name="visitor">The visitor.</param>
		public override void Accept(OdxDiffModelVisitor visitor)
		{
			visitor.VisitSizedefPhysSegment(this);
		} // Accept( OdxDiffModelVisitor )
		
		/// <summary>
		/// Interface method implementation which allows visitors to access the contained VOdxElements.
		/// Dispatches the call to one of the VOdxElementVisitor.VisitXXX methods where XXX stands for the VOdxElement type.
		/// </summary>
		/// <param name="visitor">Reference to the visitor.</param>
		public override void Accept(VOdxElementVisitor visitor)
		{
			// An added segment is visited through Right. Removed, changed and unknown results go
			// through Left.
			if ( Result == DiffResult.Added )
				visitor.VisitSizedefPhysSegment(Right);
			else
				visitor.VisitSizedefPhysSegment(Left);
		} // Accept(VOdxElementVisitor)
    } // class SizedefPhysSegmentDiff
} // namespace Vector.DiffModel220
