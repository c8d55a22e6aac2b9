using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
    /// <summary>
    /// Diff model for VSizedefFilter
    /// </summary>
    public class SizedefFilterDiff : FilterDiff {

        /// <summary>
        /// FilterSize diff.
        /// </summary>
		public PrimitiveTypeDiff<uint> FilterSize {

			// FilterSize lives in the property map under "FilterSize". Changing the key on one
			// side only would make the getter always return null.
			get {

				IDiffElement lResult = null;

				// A diff without a property map treats FilterSize as not compared and returns
				// null.
				if( this.mProperties != null )
				{
					this.mProperties.TryGetValue( "FilterSize", out lResult );
				}

				// Also null when the entry under the key is not a PrimitiveTypeDiff<uint>.
				return lResult as PrimitiveTypeDiff<uint> ;
			}

			set {

				// Replaces any earlier FilterSize diff; storing null makes the getter return null.
				this.mProperties[ "FilterSize" ] = value;
			}
		} // property FilterSize
        
        /// <summary>
        /// Gets or sets the left value.
        /// </summary>
        /// <value>The left.</value>
		public VSizedefFilter Left
        {
			// Null if the stored left object is not a VSizedefFilter.
			get { return this.mLeft as VSizedefFilter; }
			set { this.mLeft = value; }
		}

        /// <summary>
        /// Gets or sets the right value.
        /// </summary>
        /// <value>The right.</value>
        public VSizedefFilter Right
        {
            get { return this.mRight as VSizedefFilter; }
			set { this.mRight = value;}
		}
      
        /// <summary>
        /// Initializes a new instance of the <see cref="SizedefFilterDiff"/> class.
        /// </summary>
        /// <param name="left">The left diff base value.</param>
        /// <param name="right">The right diff base value.</param>
        /// <param name="result">The diff result.</param>
        public SizedefFilterDiff(VSizedefFilter left, VSizedefFilter right, DiffResult result)
			:
            base(left, right, result)
        { }

        /// <summary>
        /// Initializes a new instance of the <see cref="SizedefFilterDiff"/> class.
        /// </summary>
        /// <param name="left">The left diff base value.</param>
        /// <param name="right">The right diff base value.</param>
        public SizedefFilterDiff(VSizedefFilter left, VSizedefFilter right)
			:
            this(left, right, DiffResult.Unknown)
        { }

        /// <summary>
        /// Initializes a new instance of the <see cref="SizedefFilterDiff"/> class.
		/// This constructor must not be used. It is declared private to prevent visibility.
        /// </summary>
		private SizedefFilterDiff() : this(null, null, DiffResult.Unknown)
		{
		}

		/// <summary>
		/// Accepts the specified OdxDiffModel visitor.
		/// </summary>
		/// <param name="visitor">The visitor.</param>
		public override void Accept(OdxDiffModelVisitor visitor)
		{
			visitor.VisitSizedefFilter(this);
		} // Accept( OdxDiffModelVisitor )
		
		/// <summary>
		/// Interface method implementation which allows visitors to access the contained VOdxElements.
		/// Dispatches the call to one of the VOdxElementVisitor.VisitXXX methods where XXX stands for the VOdxElement type.
		/// </summary>
		/// <param name="visitor">Reference to the visitor.</param>
		public override void Accept(VOdxElementVisitor visitor)
		{
			// An added filter is visited through Right. Every other result, Unknown included, uses
			// Left.
			if ( Result == DiffResult.Added )
				visitor.VisitSizedefFilter(Right);
			else
				visitor.VisitSizedefFilter(Left);
		} // Accept(VOdxElementVisitor)
    } // class SizedefFilterDiff
} // namespace Vector.DiffModel220
