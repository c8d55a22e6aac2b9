using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
    /// <summary>
    /// Diff model for VSimpleValue
    /// </summary>
    public class SimpleValueDiff : OdxElementDiff, ISimpleValueComplexValueChoiceDiff {

        /// <summary>
        /// Base Member diff.
        /// </summary>
		public PrimitiveTypeDiff<string> BaseMember {

			// BaseMember is read from the shared property map under the key "BaseMember". The
			// setter must use the same key or the getter never sees the stored diff.
			get {

				IDiffElement lResult = null;

				// A diff without a property map reports the property as not compared and returns
				// null instead of throwing.
				if( this.mProperties != null )
				{
					// TryGetValue leaves lResult null when the key is absent.
					this.mProperties.TryGetValue( "BaseMember", out lResult );
				}

				// The as cast yields null if the entry holds a diff of another type, so callers
				// only get null or a PrimitiveTypeDiff<string>.
				return lResult as PrimitiveTypeDiff<string> ;
			}

			set {

				// Replaces any earlier entry under this key. Assigning null keeps the key, but the
				// getter then returns null.
				this.mProperties[ "BaseMember" ] = value;
			}
		} // property BaseMember
        
        /// <summary>
        /// Gets or sets the left value.
        /// </summary>
        /// <value>The left.</value>
		public VSimpleValue Left
        {
			// Null when the stored left object is not a VSimpleValue, and also when no left
			// version was given.
			get { return this.mLeft as VSimpleValue; }
			set { this.mLeft = value; }
		}

        /// <summary>
        /// Gets or sets the right value.
        /// </summary>
        /// <value>The right.</value>
        public VSimpleValue Right
        {
            get { return this.mRight as VSimpleValue; }
			set { this.mRight = value;}
		}
      
        /// <summary>
        /// Initializes a new instance of the <see cref="SimpleValueDiff"/> class.
        /// </summary>
        /// <param name="left">The left diff base value.</param>
        /// <param name="right">The right diff base value.</param>
        /// <param name="result">The diff result.</param>
        public SimpleValueDiff(VSimpleValue left, VSimpleValue right, DiffResult result)
			:
            base(left, right, result)
        { }

        /// <summary>
        /// Initializes a new instance of the <see cref="SimpleValueDiff"/> class.
        /// </summary>
        /// <param name="left">The left diff base value.</param>
        /// <param name="right">The right diff base value.</param>
        public SimpleValueDiff(VSimpleValue left, VSimpleValue right)
			:
            this(left, right, DiffResult.Unknown)
        { }

        /// <summary>
        /// Initializes a new instance of the <see cref="SimpleValueDiff"/> class.
		/// This constructor must not be used. It is declared private to prevent visibility.
        /// </summary>
		private SimpleValueDiff() : this(null, null, DiffResult.Unknown)
		{
		}

		/// <summary>
		/// Accepts the specified OdxDiffModel visitor.
		/// </summary>
		/// <param name="visitor">The visitor.</param>
		public override void Accept(OdxDiffModelVisitor visitor)
		{
			visitor.VisitSimpleValue(this);
		} // Accept( OdxDiffModelVisitor )
		
		/// <summary>
		/// Interface method implementation which allows visitors to access the contained VOdxElements.
		/// Dispatches the call to one of the VOdxElementVisitor.VisitXXX methods where XXX stands for the VOdxElement type.
		/// </summary>
		/// <param name="visitor">Reference to the visitor.</param>
		public override void Accept(VOdxElementVisitor visitor)
		{
			// An added element is visited through its right version. Every other result, Unknown
			// included, goes through the left one.
			if ( Result == DiffResult.Added )
				visitor.VisitSimpleValue(Right);
			else
				visitor.VisitSimpleValue(Left);
		} // Accept(VOdxElementVisitor)

		/// <summary>
		/// Indicates whether the diff element represents a VSimpleValue or not.
		/// </summary>
		/// <returns>True if the element is a Simple Value, otherwise false.</returns>
		public bool IsSimpleValue()
		{
			// The Is/GetAs pairs must agree: this type answers true only for the simple value
			// choice.
			return true;
		} // IsSimpleValue

		/// <summary>
		/// Provides typed access to an element if IsSimpleValue returned true.
		/// </summary>
		/// <returns>
		/// A valid reference if IsSimpleValue would have returned true.
		/// Otherwise null.
		/// </returns>
		public SimpleValueDiff GetAsSimpleValue()
		{
			return this;
		} // GetAsSimpleValue

		/// <summary>
		/// Indicates whether the diff element represents a VComplexValue or not.
		/// </summary>
		/// <returns>True if the element is a VComplexValue, otherwise false.</returns>
		public bool IsComplexValue()
		{
			// The complex value pair always reports false and null here, so callers branch to the
			// simple value accessors.
			return false;
		} // IsComplexValue

		/// <summary>
		/// Provides typed access to an element if IsComplexValue returned true.
		/// </summary>
		/// <returns>
		/// A valid reference if IsComplexValue would have returned true.
		/// Otherwise null.
		/// </returns>
		public ComplexValueDiff GetAsComplexValue()
		{
			return null;
		} // GetAsComplexValue
    } // class SimpleValueDiff
} // namespace Vector.DiffModel220
