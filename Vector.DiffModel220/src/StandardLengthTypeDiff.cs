using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
    /// <summary>
    /// Diff model for VStandardLengthType
    /// </summary>
    public class StandardLengthTypeDiff : DiagCodedTypeDiff {

        /// <summary>
        /// BitLength diff.
        /// </summary>
		public PrimitiveTypeDiff<uint> BitLength {

			// BitLength, BitMask and Condensed are separate entries in the property map. Each
			// getter and setter must use the same key.
			get {

				IDiffElement lResult = null;

				// Without a property map every coded type property reads as not compared and
				// returns null.
				if( this.mProperties != null )
				{
					this.mProperties.TryGetValue( "BitLength", out lResult );
				}

				// Null also when the entry is not a PrimitiveTypeDiff<uint>.
				return lResult as PrimitiveTypeDiff<uint> ;
			}

			set {

				this.mProperties[ "BitLength" ] = value;
			}
		} // property BitLength

        /// <summary>
        /// BitMask diff.
        /// </summary>
		public ByteStreamDiff BitMask {

			get {

				IDiffElement lResult = null;

				if( this.mProperties != null )
				{
					this.mProperties.TryGetValue( "BitMask", out lResult );
				}

				// BitMask is held as a ByteStreamDiff. A primitive diff stored under this key
				// would read back as null.
				return lResult as ByteStreamDiff ;
			}

			set {

				this.mProperties[ "BitMask" ] = value;
			}
		} // property BitMask

        /// <summary>
        /// Condensed diff.
        /// </summary>
		public PrimitiveTypeDiff<bool> Condensed {

			get {

				IDiffElement lResult = null;

				if( this.mProperties != null )
				{
					this.mProperties.TryGetValue( "Condensed", out lResult );
				}

				// Null also when the entry is not a PrimitiveTypeDiff<bool>.
				return lResult as PrimitiveTypeDiff<bool> ;
			}

			set {

				this.mProperties[ "Condensed" ] = value;
			}
		} // property Condensed
        
        /// <summary>
        /// Gets or sets the left value.
        /// </summary>
        /// <value>The left.</value>
		public VStandardLengthType Left
        {
			// Left is narrowed with as, so it is null when the stored left object is another coded
			// type.
			get { return this.mLeft as VStandardLengthType; }
			set { this.mLeft = value; }
		}

      
        /// <summary>
        /// Initializes a new instance of the <see cref="StandardLengthTypeDiff"/> class.
        /// </summary>
        /// <param name="left">The left diff base value.</param>
        /// <param name="right">The right diff base value.</param>
        /// <param name="result">The diff result.</param>
        public StandardLengthTypeDiff(VStandardLengthType left, VDiagCodedType right, DiffResult result)
			:
            base(left, right, result)
        { }

        /// <summary>
        /// Initializes a new instance of the <see cref="StandardLengthTypeDiff"/> class.
        /// </summary>
        /// <param name="left">The left diff base value.</param>
        /// <param name="right">The right diff base value.</param>
        public StandardLengthTypeDiff(VStandardLengthType left, VDiagCodedType right)
			:
            this(left, right, DiffResult.Unknown)
        { }

        /// <summary>
        /// Initializes a new instance of the <see cref="StandardLengthTypeDiff"/> class.
		/// This constructor must not be used. It is declared private to prevent visibility.
        /// </summary>
		private StandardLengthTypeDiff() : this(null, null, DiffResult.Unknown)
		{
		}

		/// <summary>
		/// Accepts the specified OdxDiffModel visitor.
		/// </summary>
		/// <param name="visitor">The visitor.</param>
		public override void Accept(OdxDiffModelVisitor visitor)
		{
			visitor.VisitStandardLengthType(this);
		} // Accept( OdxDiffModelVisitor )
		
		/// <summary>
		/// Interface method implementation which allows visitors to access the contained VOdxElements.
		/// Dispatches the call to one of the VOdxElementVisitor.VisitXXX methods where XXX stands for the VOdxElement type.
		/// </summary>
		/// <param name="visitor">Reference to the visitor.</param>
		public override void Accept(VOdxElementVisitor visitor)
		{
			// The right side is accepted as any VDiagCodedType, so it is cast here. If it is not a
			// VStandardLengthType, the visitor receives null.
			if ( Result == DiffResult.Added )
				visitor.VisitStandardLengthType(Right as VStandardLengthType);
			else
				visitor.VisitStandardLengthType(Left);
		} // Accept(VOdxElementVisitor)
    } // class StandardLengthTypeDiff
} // namespace Vector.DiffModel220
