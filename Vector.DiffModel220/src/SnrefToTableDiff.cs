using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
    /// <summary>
    /// Diff model for VSnrefToTable
    /// </summary>
    public class SnrefToTableDiff : OdxElementDiff, IOdxlinkToTableSnrefToTableTableRowLinkChoiceDiff {

        /// <summary>
        /// TableSnref diff.
        /// </summary>
		public TableLinkDiff TableSnref {

			// TableSnref and TableRowSnref are separate entries in the property map. Each getter
			// and setter pair must share its own key.
			get {

				IDiffElement lResult = null;

				// Without a property map the table reference counts as not compared and null is
				// returned.
				if( this.mProperties != null )
				{
					this.mProperties.TryGetValue( "TableSnref", out lResult );
				}

				// Null also when the entry is not a TableLinkDiff.
				return lResult as TableLinkDiff ;
			}

			set {

				// Replaces any earlier table reference diff.
				this.mProperties[ "TableSnref" ] = value;
			}
		} // property TableSnref

        /// <summary>
        /// TableRowSnref diff.
        /// </summary>
		public TableRowLinkDiff TableRowSnref {

			get {

				IDiffElement lResult = null;

				// A missing row key leaves lResult null, independent of whether TableSnref is
				// present.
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
		public VSnrefToTable Left
        {
			// Null if the stored left object is not a VSnrefToTable.
			get { return this.mLeft as VSnrefToTable; }
			set { this.mLeft = value; }
		}

        /// <summary>
        /// Gets or sets the right value.
        /// </summary>
        /// <value>The right.</value>
        public VSnrefToTable Right
        {
            get { return this.mRight as VSnrefToTable; }
			set { this.mRight = value;}
		}
      
        /// <summary>
        /// Initializes a new instance of the <see cref="SnrefToTableDiff"/> class.
        /// </summary>
        /// <param name="left">The left diff base value.</param>
        /// <param name="right">The right diff base value.</param>
        /// <param name="result">The diff result.</param>
        public SnrefToTableDiff(VSnrefToTable left, VSnrefToTable right, DiffResult result)
			:
            base(left, right, result)
        { }

        /// <summary>
        /// Initializes a new instance of the <see cref="SnrefToTableDiff"/> class.
        /// </summary>
        /// <param name="left">The left diff base value.</param>
        /// <param name="right">The right diff base value.</param>
        public SnrefToTableDiff(VSnrefToTable left, VSnrefToTable right)
			:
            this(left, right, DiffResult.Unknown)
        { }

        /// <summary>
        /// Initializes a new instance of the <see cref="SnrefToTableDiff"/> class.
		/// This constructor must not be used. It is declared private to prevent visibility.
        /// </summary>
		private SnrefToTableDiff() : this(null, null, DiffResult.Unknown)
		{
		}

		/// <summary>
		/// Accepts the specified OdxDiffModel visitor.
		/// </summary>
		/// <param name="visitor">The visitor.</param>
		public override void Accept(OdxDiffModelVisitor visitor)
		{
			visitor.VisitSnrefToTable(this);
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
				visitor.VisitSnrefToTable(Right);
			else
				visitor.VisitSnrefToTable(Left);
		} // Accept(VOdxElementVisitor)

		/// <summary>
		/// Indicates whether the diff element represents a VOdxlinkToTable or not.
		/// </summary>
		/// <returns>True if the element is a Odxlink To Table, otherwise false.</returns>
		public bool IsOdxlinkToTable()
		{
			// Of the three choices only IsSnrefToTable reports true. The Odxlink and table row
			// reference pairs always give false and null.
			return false;
		} // IsOdxlinkToTable

		/// <summary>
		/// Provides typed access to an element if IsOdxlinkToTable returned true.
		/// </summary>
		/// <returns>
		/// A valid reference if IsOdxlinkToTable would have returned true.
		/// Otherwise null.
		/// </returns>
		public OdxlinkToTableDiff GetAsOdxlinkToTable()
		{
			return null;
		} // GetAsOdxlinkToTable

		/// <summary>
		/// Indicates whether the diff element represents a VSnrefToTable or not.
		/// </summary>
		/// <returns>True if the element is a Snref To Table, otherwise false.</returns>
		public bool IsSnrefToTable()
		{
			return true;
		} // IsSnrefToTable

		/// <summary>
		/// Provides typed access to an element if IsSnrefToTable returned true.
		/// </summary>
		/// <returns>
		/// A valid reference if IsSnrefToTable would have returned true.
		/// Otherwise null.
		/// </returns>
		public SnrefToTableDiff GetAsSnrefToTable()
		{
			// Returns this, so the typed and interface references are the same object.
			return this;
		} // GetAsSnrefToTable

		/// <summary>
		/// Indicates whether the diff element represents a VTableRowRef or not.
		/// </summary>
		/// <returns>True if the element is a Table Row Ref, otherwise false.</returns>
		public bool IsTableRowRef()
		{
			return false;
		} // IsTableRowRef

		/// <summary>
		/// Provides typed access to an element if IsTableRowRef returned true.
		/// </summary>
		/// <returns>
		/// A valid reference if IsTableRowRef would have returned true.
		/// Otherwise null.
		/// </returns>
		public TableRowLinkDiff GetAsTableRowRef()
		{
			return null;
		} // GetAsTableRowRef
    } // class SnrefToTableDiff
} // namespace Vector.DiffModel220
