using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
    /// <summary>
    /// Diff model for VSnpathref
    /// </summary>
    public class SnpathrefDiff : OdxElementDiff, ILinkDiff {

        /// <summary>
        /// ShortNamePath diff.
        /// </summary>
		public PrimitiveTypeDiff<string> ShortNamePath {

			// ShortNamePath is stored in the property map under "ShortNamePath". A mismatch
			// between getter and setter keys makes the value unreachable.
			get {

				IDiffElement lResult = null;

				// With no property map the path counts as not compared and null is returned.
				if( this.mProperties != null )
				{
					this.mProperties.TryGetValue( "ShortNamePath", out lResult );
				}

				// Null also when the entry is not a PrimitiveTypeDiff<string>.
				return lResult as PrimitiveTypeDiff<string> ;
			}

			set {

				// Replaces any earlier path diff under this key.
				this.mProperties[ "ShortNamePath" ] = value;
			}
		} // property ShortNamePath
        
        /// <summary>
        /// Gets or sets the left value.
        /// </summary>
        /// <value>The left.</value>
		public VSnpathref Left
        {
			// Null if the stored left object is not a VSnpathref.
			get { return this.mLeft as VSnpathref; }
			set { this.mLeft = value; }
		}

        /// <summary>
        /// Gets or sets the right value.
        /// </summary>
        /// <value>The right.</value>
        public VSnpathref Right
        {
            get { return this.mRight as VSnpathref; }
			set { this.mRight = value;}
		}
      
        /// <summary>
        /// Initializes a new instance of the <see cref="SnpathrefDiff"/> class.
        /// </summary>
        /// <param name="left">The left diff base value.</param>
        /// <param name="right">The right diff base value.</param>
        /// <param name="result">The diff result.</param>
        public SnpathrefDiff(VSnpathref left, VSnpathref right, DiffResult result)
			:
            base(left, right, result)
        { }

        /// <summary>
        /// Initializes a new instance of the <see cref="SnpathrefDiff"/> class.
        /// </summary>
        /// <param name="left">The left diff base value.</param>
        /// <param name="right">The right diff base value.</param>
        public SnpathrefDiff(VSnpathref left, VSnpathref right)
			:
            this(left, right, DiffResult.Unknown)
        { }

        /// <summary>
        /// Initializes a new instance of the <see cref="SnpathrefDiff"/> class.
		/// This constructor must not be used. It is declared private to prevent visibility.
        /// </summary>
		private SnpathrefDiff() : this(null, null, DiffResult.Unknown)
		{
		}

		/// <summary>
		/// Accepts the specified OdxDiffModel visitor.
		/// </summary>
		/// <param name="visitor">The visitor.</param>
		public override void Accept(OdxDiffModelVisitor visitor)
		{
			visitor.VisitSnpathref(this);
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
				visitor.VisitSnpathref(Right);
			else
				visitor.VisitSnpathref(Left);
		} // Accept(VOdxElementVisitor)

		/// <summary>
		/// Indicates whether the diff element represents a VOdxlink or not.
		/// </summary>
		/// <returns>True if the element is a Odxlink, otherwise false.</returns>
		public bool IsOdxlink()
		{
			// Among the link choices this diff answers only to short name path reference. The
			// Odxlink and Snref pairs always give false and null.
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
			return false;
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
			return null;
		} // GetAsSnref

		/// <summary>
		/// Indicates whether the diff element represents a VSnpathref or not.
		/// </summary>
		/// <returns>True if the element is a Snpathref, otherwise false.</returns>
		public bool IsSnpathref()
		{
			// Must stay consistent with GetAsSnpathref, which returns this.
			return true;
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
			return this;
		} // GetAsSnpathref
    } // class SnpathrefDiff
} // namespace Vector.DiffModel220
