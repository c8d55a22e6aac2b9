using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
    /// <summary>
    /// Diff model for VSnref
    /// </summary>
    public class SnrefDiff : OdxElementDiff, ILinkDiff {

        /// <summary>
        /// ShortName diff.
        /// </summary>
		public PrimitiveTypeDiff<string> ShortName {

			// ShortName is stored in the property map under "ShortName". The getter and setter
			// must use the same key.
			get {

				IDiffElement lResult = null;

				// With no property map ShortName is treated as not compared and null is returned.
				if( this.mProperties != null )
				{
					this.mProperties.TryGetValue( "ShortName", out lResult );
				}

				// Null also when the entry is not a PrimitiveTypeDiff<string>.
				return lResult as PrimitiveTypeDiff<string> ;
			}

			set {

				// Overwrites any earlier ShortName diff.
				this.mProperties[ "ShortName" ] = value;
			}
		} // property ShortName
        
        /// <summary>
        /// Gets or sets the left value.
        /// </summary>
        /// <value>The left.</value>
		public VSnref Left
        {
			// Null if the stored left object is not a VSnref.
			get { return this.mLeft as VSnref; }
			set { this.mLeft = value; }
		}

        /// <summary>
        /// Gets or sets the right value.
        /// </summary>
        /// <value>The right.</value>
        public VSnref Right
        {
            get { return this.mRight as VSnref; }
			set { this.mRight = value;}
		}
      
        /// <summary>
        /// Initializes a new instance of the <see cref="SnrefDiff"/> class.
        /// </summary>
        /// <param name="left">The left diff base value.</param>
        /// <param name="right">The right diff base value.</param>
        /// <param name="result">The diff result.</param>
        public SnrefDiff(VSnref left, VSnref right, DiffResult result)
			:
            base(left, right, result)
        { }

        /// <summary>
        /// Initializes a new instance of the <see cref="SnrefDiff"/> class.
        /// </summary>
        /// <param name="left">The left diff base value.</param>
        /// <param name="right">The right diff base value.</param>
        public SnrefDiff(VSnref left, VSnref right)
			:
            this(left, right, DiffResult.Unknown)
        { }

        /// <summary>
        /// Initializes a new instance of the <see cref="SnrefDiff"/> class.
		/// This constructor must not be used. It is declared private to prevent visibility.
        /// </summary>
		private SnrefDiff() : this(null, null, DiffResult.Unknown)
		{
		}

		/// <summary>
		/// Accepts the specified OdxDiffModel visitor.
		/// </summary>
		/// <param name="visitor">The visitor.</param>
		public override void Accept(OdxDiffModelVisitor visitor)
		{
			visitor.VisitSnref(this);
		} // Accept( OdxDiffModelVisitor )
		
		/// <summary>
		/// Interface method implementation which allows visitors to access the contained VOdxElements.
		/// Dispatches the call to one of the VOdxElementVisitor.VisitXXX methods where XXX stands for the VOdxElement type.
		/// </summary>
		/// <param name="visitor">Reference to the visitor.</param>
		public override void Accept(VOdxElementVisitor visitor)
		{
			// An added reference is visited through Right. All other results, Unknown included,
			// use Left.
			if ( Result == DiffResult.Added )
				visitor.VisitSnref(Right);
			else
				visitor.VisitSnref(Left);
		} // Accept(VOdxElementVisitor)

		/// <summary>
		/// Indicates whether the diff element represents a VOdxlink or not.
		/// </summary>
		/// <returns>True if the element is a Odxlink, otherwise false.</returns>
		public bool IsOdxlink()
		{
			// Among the link choices this diff answers only to Snref. The Odxlink and Snpathref
			// pairs always give false and null.
			return false;
		} // IsOdxlink

		/// <summary>
		/// Provides typed access to an element if IsOdxlink returned true.
		/// </summary>
		/// <returns>
		/// A valid reference if IsOdxlink would have returned true.
		/// Otherwise null.
		/// </returns>
		public OdxlinkDiff GetAsOdxlink()
		{
			return null;
		} // GetAsOdxlink

		/// <summary>
		/// Indicates whether the diff element represents a VSnref or not.
		/// </summary>
		/// <returns>True if the element is a Snref, otherwise false.</returns>
		public bool IsSnref()
		{
			// Must stay consistent with GetAsSnref, which returns this.
			return true;
		} // IsSnref

		/// <summary>
		/// Provides typed access to an element if IsSnref returned true.
		/// </summary>
		/// <returns>
		/// A valid reference if IsSnref would have returned true.
		/// Otherwise null.
		/// </returns>
		public SnrefDiff GetAsSnref()
		{
			return this;
		} // GetAsSnref

		/// <summary>
		/// Indicates whether the diff element represents a VSnpathref or not.
		/// </summary>
		/// <returns>True if the element is a Snpathref, otherwise false.</returns>
		public bool IsSnpathref()
		{
			return false;
		} // IsSnpathref

		/// <summary>
		/// Provides typed access to an element if IsSnpathref returned true.
		/// </summary>
		/// <returns>
		/// A valid reference if IsSnpathref would have returned true.
		/// Otherwise null.
		/// </returns>
		public SnpathrefDiff GetAsSnpathref()
		{
			return null;
		} // GetAsSnpathref
    } // class SnrefDiff
} // namespace Vector.DiffModel220
