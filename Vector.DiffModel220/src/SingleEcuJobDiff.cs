using System;

using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
    /// <summary>
    /// Diff model for VSingleEcuJob
    /// </summary>
    public class SingleEcuJobDiff : DiagCommDiff, IDiagCommProxyDiff {

        /// <summary>
        /// ProgCodeCollection diff.
        /// </summary>
		public ProgCodeCollectionDiff ProgCodeCollection {

			// Each collection diff is stored in the shared property map under its own name. The
			// getter and setter of a property must use the identical key string.
			get {

				IDiffElement lResult = null;

				// Without a property map the getter yields null, meaning the collection was not
				// compared.
				if( this.mProperties != null )
				{
					this.mProperties.TryGetValue( "ProgCodeCollection", out lResult );
				}

				// Null both for a missing key and for an entry that is not a
				// ProgCodeCollectionDiff.
				return lResult as ProgCodeCollectionDiff ;
			}

			set {

				// Overwrites any diff already stored for this collection.
				this.mProperties[ "ProgCodeCollection" ] = value;
			}
		} // property ProgCodeCollection

        /// <summary>
        /// InputParamCollection diff.
        /// </summary>
		public InputParamCollectionDiff InputParamCollection {

			get {

				IDiffElement lResult = null;

				if( this.mProperties != null )
				{
					// Same lookup as ProgCodeCollection; a missing key leaves lResult null.
					this.mProperties.TryGetValue( "InputParamCollection", out lResult );
				}

				return lResult as InputParamCollectionDiff ;
			}

			set {

				this.mProperties[ "InputParamCollection" ] = value;
			}
		} // property InputParamCollection

        /// <summary>
        /// OutputParamCollection diff.
        /// </summary>
		public OutputParamCollectionDiff OutputParamCollection {

			get {

				IDiffElement lResult = null;

				if( this.mProperties != null )
				{
					// Output and negative output collections use separate keys, so either can be
					// recorded without the other.
					this.mProperties.TryGetValue( "OutputParamCollection", out lResult );
				}

				return lResult as OutputParamCollectionDiff ;
			}

			set {

				this.mProperties[ "OutputParamCollection" ] = value;
			}
		} // property OutputParamCollection

        /// <summary>
        /// NegOutputParamCollection diff.
        /// </summary>
		public NegOutputParamCollectionDiff NegOutputParamCollection {

			get {

				IDiffElement lResult = null;

				if( this.mProperties != null )
				{
					this.mProperties.TryGetValue( "NegOutputParamCollection", out lResult );
				}

				// Null when no negative output diff was recorded, and also for an entry of another
				// type.
				return lResult as NegOutputParamCollectionDiff ;
			}

			set {

				this.mProperties[ "NegOutputParamCollection" ] = value;
			}
		} // property NegOutputParamCollection
        
        /// <summary>
        /// Gets or sets the left value.
        /// </summary>
        /// <value>The left.</value>
		public VSingleEcuJob Left
        {
			// The as cast returns null when the stored left object is not a VSingleEcuJob.
			get { return this.mLeft as VSingleEcuJob; }
			set { this.mLeft = value; }
		}

        /// <summary>
        /// Gets or sets the right value.
        /// </summary>
        /// <value>The right.</value>
        public VSingleEcuJob Right
        {
            get { return this.mRight as VSingleEcuJob; }
			set { this.mRight = value;}
		}
      
        /// <summary>
        /// Initializes a new instance of the <see cref="SingleEcuJobDiff"/> class.
        /// </summary>
        /// <param name="left">The left diff base value.</param>
        /// <param name="right">The right diff base value.</param>
        /// <param name="result">The diff result.</param>
        public SingleEcuJobDiff(VSingleEcuJob left, VSingleEcuJob right, DiffResult result)
			:
            base(left, right, result)
        { }

        /// <summary>
        /// Initializes a new instance of the <see cref="SingleEcuJobDiff"/> class.
        /// </summary>
        /// <param name="left">The left diff base value.</param>
        /// <param name="right">The right diff base value.</param>
        public SingleEcuJobDiff(VSingleEcuJob left, VSingleEcuJob right)
			:
            this(left, right, DiffResult.Unknown)
        { }

        /// <summary>
        /// Initializes a new instance of the <see cref="SingleEcuJobDiff"/> class.
		/// This constructor must not be used. It is declared private to prevent visibility.
        /// </summary>
		private SingleEcuJobDiff() : this(null, null, DiffResult.Unknown)
		{
		}

		/// <summary>
		/// Accepts the specified OdxDiffModel visitor.
		/// </summary>
		/// <param name="visitor">The visitor.</param>
		public override void Accept(OdxDiffModelVisitor visitor)
		{
			visitor.VisitSingleEcuJob(this);
		} // Accept( OdxDiffModelVisitor )
		
		/// <summary>
		/// Interface method implementation which allows visitors to access the contained VOdxElements.
		/// Dispatches the call to one of the VOdxElementVisitor.VisitXXX methods where XXX stands for the VOdxElement type.
		/// </summary>
		/// <param name="visitor">Reference to the visitor.</param>
		public override void Accept(VOdxElementVisitor visitor)
		{
			// Added elements expose only their right version to the visitor. All other results,
			// Unknown included, pass the left version.
			if ( Result == DiffResult.Added )
				visitor.VisitSingleEcuJob(Right);
			else
				visitor.VisitSingleEcuJob(Left);
		} // Accept(VOdxElementVisitor)

		/// <summary>
		/// Indicates whether the diff element represents a VDiagService or not.
		/// </summary>
		/// <returns>True if the element is a Diag Service, otherwise false.</returns>
		public bool IsDiagService()
		{
			// Of the three choices this diff answers only to single ECU job. The diag service and
			// diag comm reference pairs always report false and null.
			return false;
		} // IsDiagService

		/// <summary>
		/// Provides typed access to an element if IsDiagService returned true.
		/// </summary>
		/// <returns>
		/// A valid reference if IsDiagService would have returned true.
		/// Otherwise null.
		/// </returns>
		public DiagServiceDiff GetAsDiagService()
		{
			return null;
		} // GetAsDiagService

		/// <summary>
		/// Indicates whether the diff element represents a VSingleEcuJob or not.
		/// </summary>
		/// <returns>True if the element is a Single Ecu Job, otherwise false.</returns>
		public bool IsSingleEcuJob()
		{
			return true;
		} // IsSingleEcuJob

		/// <summary>
		/// Provides typed access to an element if IsSingleEcuJob returned true.
		/// </summary>
		/// <returns>
		/// A valid reference if IsSingleEcuJob would have returned true.
		/// Otherwise null.
		/// </returns>
		public SingleEcuJobDiff GetAsSingleEcuJob()
		{
			// Returns this, so the typed result and the interface reference are the same object.
			return this;
		} // GetAsSingleEcuJob

		/// <summary>
		/// Indicates whether the diff element represents a VDiagCommRef or not.
		/// </summary>
		/// <returns>True if the element is a Diag Comm Ref, otherwise false.</returns>
		public bool IsDiagCommRef()
		{
			return false;
		} // IsDiagCommRef

		/// <summary>
		/// Provides typed access to an element if IsDiagCommRef returned true.
		/// </summary>
		/// <returns>
		/// A valid reference if IsDiagCommRef would have returned true.
		/// Otherwise null.
		/// </returns>
		public DiagCommLinkDiff GetAsDiagCommRef()
		{
			return null;
		} // GetAsDiagCommRef
    } // class SingleEcuJobDiff
} // namespace Vector.DiffModel220
