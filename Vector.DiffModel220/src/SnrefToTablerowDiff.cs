using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
    /// <summary>
    /// Diff model for VSnrefToTablerow
    /// </summary>
    public class SnrefToTablerowDiff : OdxElementDiff, ICommRelationsSnrefToTablerowChoiceDiff {

        /// <summary>
        /// TableSnref diff.
        /// </summary>
		public TableLinkDiff TableSnref {

			// TableSnref and TableRowSnref use separate keys in the property map. Each getter must
			// match its setter's key.
			get {

				IDiffElement lResult = null;

				// Without a property map the table reference is treated as not compared and null
				// is returned.
				if( this.mProperties != null )
				{
					this.mProperties.TryGetValue( "TableSnref", out lResult );
				}

				// Null also when the entry is not a TableLinkDiff.
				return lResult as TableLinkDiff ;
			}

			set {

				this.mProperties[ "TableSnref" ] = value;
			}
		} // property TableSnref

        /// <summary>
        /// TableRowSnref diff.
        /// </summary>
		public TableRowLinkDiff TableRowSnref {

			get {

				IDiffElement lResult = null;

				// A missing row key leaves lResult null, whether or not TableSnref is set.
				if( this.mProperties != null )
				{
					this.mProperties.TryGetValue( "TableRowSnref", out lResult );
				}

				// Null also when the entry is not a TableRowLinkDiff.
				return lResult as TableRowLinkDiff ;
			}

			set {

				this.mProperties[ "TableRowSnref" ] = value;
			}
		} // property TableRowSnref
        
        /// <summary>
        /// Gets or sets the left value.
        /// </summary>
        /// <value>The left.</value>
		public VSnrefToTablerow Left
        {
			// Null if the stored left object is not a VSnrefToTablerow.
			get { return this.mLeft as VSnrefToTablerow; }
			set { this.mLeft = value; }
		}

        /// <summary>
        /// Gets or sets the right value.
        /// </summary>
        /// <value>The right.</value>
        public VSnrefToTablerow Right
        {
            get { return this.mRight as VSnrefToTablerow; }
			set { this.mRight = value;}
		}
      
        /// <summary>
        /// Initializes a new instance of the <see cref="SnrefToTablerowDiff"/> class.
        /// </summary>
        /// <param name="left">The left diff base value.</param>
        /// <param name="right">The right diff base value.</param>
        /// <param name="result">The diff result.</param>
        public SnrefToTablerowDiff(VSnrefToTablerow left, VSnrefToTablerow right, DiffResult result)
			:
            base(left, right, result)
        { }

        /// <summary>
        /// Initializes a new instance of the <see cref="SnrefToTablerowDiff"/> class.
        /// </summary>
        /// <param name="left">The left diff base value.</param>
        /// <param name="right">The right diff base value.</param>
        public SnrefToTablerowDiff(VSnrefToTablerow left, VSnrefToTablerow right)
			:
            this(left, right, DiffResult.Unknown)
        { }

        /// <summary>
        /// Initializes a new instance of the <see cref="SnrefToTablerowDiff"/> class.
		/// This constructor must not be used. It is declared private to prevent visibility.
        /// </summary>
		private SnrefToTablerowDiff() : this(null, null, DiffResult.Unknown)
		{
		}

		/// <summary>
		/// Accepts the specified OdxDiffModel visitor.
		/// </summary>
		/// <param name="visitor">The visitor.</param>
		public override void Accept(OdxDiffModelVisitor visitor)
		{
			visitor.VisitSnrefToTablerow(this);
		} // Accept( OdxDiffModelVisitor )
		
		/// <summary>
		/// Interface method implementation which allows visitors to access the contained VOdxElements.
		/// Dispatches the call to one of the VOdxElementVisitor.VisitXXX methods where XXX stands for the VOdxElement type.
		/// </summary>
		/// <param name="visitor">Reference to the visitor.</param>
		public override void Accept(VOdxElementVisitor visitor)
		{
			// An added reference is visited through Right. Every other result, Unknown included,
			// uses Left.
			if ( Result == DiffResult.Added )
				visitor.VisitSnrefToTablerow(Right);
			else
				visitor.VisitSnrefToTablerow(Left);
		} // Accept(VOdxElementVisitor)

		/// <summary>
		/// Indicates whether the diff element represents a VCommRelations or not.
		/// </summary>
		/// <returns>True if the element is a Comm Relations, otherwise false.</returns>
		public bool IsCommRelations()
		{
			// This diff never represents the comm relations choice; the pair always gives false
			// and null.
			return false;
		} // IsCommRelations

		/// <summary>
		/// Provides typed access to an element if IsCommRelations returned true.
		/// </summary>
		/// <returns>
		/// A valid reference if IsCommRelations would have returned true.
		/// Otherwise null.
		/// </returns>
		public CommRelationCollectionDiff GetAsCommRelations()
		{
			return null;
		} // GetAsCommRelations

		/// <summary>
		/// Indicates whether the diff element represents a VSnrefToTablerow or not.
		/// </summary>
		/// <returns>True if the element is a Snref To Tablerow, otherwise false.</returns>
		public bool IsSnrefToTablerow()
		{
			// Must stay consistent with GetAsSnrefToTablerow, which returns this.
			return true;
		} // IsSnrefToTablerow

		/// <summary>
		/// Provides typed access to an element if IsSnrefToTablerow returned true.
		/// </summary>
		/// <returns>
		/// A valid reference if IsSnrefToTablerow would have returned true.
		/// Otherwise null.
		/// </returns>
		public SnrefToTablerowDiff GetAsSnrefToTablerow()
		{
			return this;
		} // GetAsSnrefToTablerow
    } // class SnrefToTablerowDiff
} // namespace Vector.DiffModel220
