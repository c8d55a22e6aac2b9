using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
    /// <summary>
    /// Diff model for VStateChart
    /// </summary>
    public class StateChartDiff : QualifiedDiff {

        /// <summary>
        /// Semantic diff.
        /// </summary>
		public PrimitiveTypeDiff<string> Semantic {

			// Each state chart property is a separate entry in the property map. Each getter and
			// setter must use the same key.
			get {

				IDiffElement lResult = null;

				// Without a property map every property reads as not compared and returns null.
				if( this.mProperties != null )
				{
					this.mProperties.TryGetValue( "Semantic", out lResult );
				}

				// Null also when the entry is not a PrimitiveTypeDiff<string>.
				return lResult as PrimitiveTypeDiff<string> ;
			}

			set {

				this.mProperties[ "Semantic" ] = value;
			}
		} // property Semantic

        /// <summary>
        /// StateTransitionCollection diff.
        /// </summary>
		public StateTransitionCollectionDiff StateTransitionCollection {

			get {

				IDiffElement lResult = null;

				if( this.mProperties != null )
				{
					this.mProperties.TryGetValue( "StateTransitionCollection", out lResult );
				}

				// Null when no transition diff was recorded or the entry is of another type.
				return lResult as StateTransitionCollectionDiff ;
			}

			set {

				this.mProperties[ "StateTransitionCollection" ] = value;
			}
		} // property StateTransitionCollection

        /// <summary>
        /// StartStateSnref diff.
        /// </summary>
		public StateLinkDiff StartStateSnref {

			get {

				IDiffElement lResult = null;

				if( this.mProperties != null )
				{
					this.mProperties.TryGetValue( "StartStateSnref", out lResult );
				}

				// The start state reference is compared as a StateLinkDiff. An entry of any other
				// type reads back as null.
				return lResult as StateLinkDiff ;
			}

			set {

				this.mProperties[ "StartStateSnref" ] = value;
			}
		} // property StartStateSnref

        /// <summary>
        /// StateCollection diff.
        /// </summary>
		public StateCollectionDiff StateCollection {

			get {

				IDiffElement lResult = null;

				if( this.mProperties != null )
				{
					this.mProperties.TryGetValue( "StateCollection", out lResult );
				}

				// Null when no state collection diff was recorded or the entry is of another type.
				return lResult as StateCollectionDiff ;
			}

			set {

				this.mProperties[ "StateCollection" ] = value;
			}
		} // property StateCollection

        /// <summary>
        /// Id diff.
        /// </summary>
		public PrimitiveTypeDiff<string> Id {

			get {

				IDiffElement lResult = null;

				if( this.mProperties != null )
				{
					// Id and Oid use distinct keys, so a change in one is recorded without the
					// other.
					this.mProperties.TryGetValue( "Id", out lResult );
				}

				return lResult as PrimitiveTypeDiff<string> ;
			}

			set {

				this.mProperties[ "Id" ] = value;
			}
		} // property Id

        /// <summary>
        /// Oid diff.
        /// </summary>
		public PrimitiveTypeDiff<string> Oid {

			get {

				IDiffElement lResult = null;

				if( this.mProperties != null )
				{
					this.mProperties.TryGetValue( "Oid", out lResult );
				}

				return lResult as PrimitiveTypeDiff<string> ;
			}

			set {

				this.mProperties[ "Oid" ] = value;
			}
		} // property Oid
        
        /// <summary>
        /// Gets or sets the left value.
        /// </summary>
        /// <value>The left.</value>
		public VStateChart Left
        {
			// Null if the stored left object is not a VStateChart.
			get { return this.mLeft as VStateChart; }
			set { this.mLeft = value; }
		}

        /// <summary>
        /// Gets or sets the right value.
        /// </summary>
        /// <value>The right.</value>
        public VStateChart Right
        {
            get { return this.mRight as VStateChart; }
			set { this.mRight = value;}
		}
      
        /// <summary>
        /// Initializes a new instance of the <see cref="StateChartDiff"/> class.
        /// </summary>
        /// <param name="left">The left diff base value.</param>
        /// <param name="right">The right diff base value.</param>
        /// <param name="result">The diff result.</param>
        public StateChartDiff(VStateChart left, VStateChart right, DiffResult result)
			:
            base(left, right, result)
        { }

        /// <summary>
        /// Initializes a new instance of the <see cref="StateChartDiff"/> class.
        /// </summary>
        /// <param name="left">The left diff base value.</param>
        /// <param name="right">The right diff base value.</param>
        public StateChartDiff(VStateChart left, VStateChart right)
			:
            this(left, right, DiffResult.Unknown)
        { }

        /// <summary>
        /// Initializes a new instance of the <see cref="StateChartDiff"/> class.
		/// This constructor must not be used. It is declared private to prevent visibility.
        /// </summary>
		private StateChartDiff() : this(null, null, DiffResult.Unknown)
		{
		}

		/// <summary>
		/// Accepts the specified OdxDiffModel visitor.
		/// </summary>
		/// <param name="visitor">The visitor.</param>
		public override void Accept(OdxDiffModelVisitor visitor)
		{
			visitor.VisitStateChart(this);
		} // Accept( OdxDiffModelVisitor )
		
		/// <summary>
		/// Interface method implementation which allows visitors to access the contained VOdxElements.
		/// Dispatches the call to one of the VOdxElementVisitor.VisitXXX methods where XXX stands for the VOdxElement type.
		/// </summary>
		/// <param name="visitor">Reference to the visitor.</param>
		public override void Accept(VOdxElementVisitor visitor)
		{
			// An added chart is visited through Right. Every other result, Unknown included, uses
			// Left.
			if ( Result == DiffResult.Added )
				visitor.VisitStateChart(Right);
			else
				visitor.VisitStateChart(Left);
		} // Accept(VOdxElementVisitor)
    } // class StateChartDiff
} // namespace Vector.DiffModel220
