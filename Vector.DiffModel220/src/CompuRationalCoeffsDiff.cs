using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
	/// <summary>
	/// Difference of two VCompuRationalCoeffs objects.
	/// Differences can be found by checking the Result property for the following values:
	/// <see cref="DiffResult.Added"/>, <see cref="DiffResult.Deleted"/>, <see cref="DiffResult.Modified"/> and
	/// <see cref="DiffResult.Unchanged"/>.
	/// If the result is Modified, the IsDiff functions of all properties can be used to find out which one differs.
	/// The modification can also be found by checking the Result property of the properties.
	/// </summary>
	public class CompuRationalCoeffsDiff : OdxElementDiff, ICompuConstCompuRationalCoeffsChoiceDiff
	{
		/// <summary>
		/// Difference of the CompuNumerator properties from the left and right elements.
		/// </summary>
		public DoubleCollectionDiff CompuNumerator
		{
			get
			{
				// Stays null if mProperties is null or has no "CompuNumerator" entry.
				IDiffElement diff = null;
				if (mProperties != null)
				{
					// Numerator and denominator share the type DoubleCollectionDiff, so only the
					// key string tells them apart. Swapping keys here or in the setter would
					// silently swap the two.
					mProperties.TryGetValue("CompuNumerator", out diff);
				}
				return diff as DoubleCollectionDiff;
			}
			set
			{
				// Requires mProperties to be non-null. An existing entry under this key is
				// overwritten.
				mProperties["CompuNumerator"] = value;
			}
		}
		/// <summary>
		/// Difference of the CompuDenominator properties from the left and right elements.
		/// </summary>
		public DoubleCollectionDiff CompuDenominator
		{
			get
			{
				IDiffElement diff = null;
				if (mProperties != null)
				{
					mProperties.TryGetValue("CompuDenominator", out diff);
				}
				return diff as DoubleCollectionDiff;
			}
			set
			{
				// Must write the same key the CompuDenominator getter reads, not "CompuNumerator".
				mProperties["CompuDenominator"] = value;
			}
		}

		/// <summary>
		/// The left element.
		/// </summary>
		/// <remarks>Depending on the DiffResult of this diff, the element might be null.</remarks>
		public VCompuRationalCoeffs Left
		{
			// Null for a missing element and for one that is not a VCompuRationalCoeffs.
			get { return mLeft as VCompuRationalCoeffs; }
			set { mLeft = value; }
		}
		
		/// <summary>
		/// The right element.
		/// </summary>
		/// <remarks>Depending on the DiffResult of this diff, the element might be null.</remarks>
		public VCompuRationalCoeffs Right
		{
			get { return mRight as VCompuRationalCoeffs; }
			set { mRight = value; }
		}

		/// <summary>
		/// Creates a diff object with the given VCompuRationalCoeffs objects as the left/right element.
		/// </summary>
		/// <param name="left">left element</param>
		/// <param name="right">right element</param>
		/// <param name="result">diffresult</param>
		public CompuRationalCoeffsDiff(VCompuRationalCoeffs left, VCompuRationalCoeffs right, DiffResult result) : base(left, right, result) { }

		/// <summary>
		/// Creates a diff object with the given VCompuRationalCoeffs objects as the left/right element estimating 
		/// the result by comparing the left/right element.
		/// </summary>
		/// <param name="left">left element</param>
		/// <param name="right">right element</param>
		public CompuRationalCoeffsDiff(VCompuRationalCoeffs left, VCompuRationalCoeffs right) : this(left, right, DiffResult.Unknown) { }

		/// <summary>
		/// Constructor for the creation of empty diff objects.
		/// </summary>
		private CompuRationalCoeffsDiff() : this (null, null, DiffResult.Unknown) { }

		/// <summary>
		/// Implementation of the visitor pattern.
		/// </summary>
		public override void Accept(OdxDiffModelVisitor visitor) { visitor.VisitCompuRationalCoeffs(this); }

		/// <summary>
		/// Implementation of the visitor pattern.
		/// </summary>
		public override void Accept(Vector.ODXToolset.ODX220Model.VOdxElementVisitor visitor) 
		{ 
			// An added element exists only on the right, so Right is visited. All other results
			// visit Left.
			if (Result == DiffResult.Added)
			{
				visitor.VisitCompuRationalCoeffs(this.Right);
			}
			else
			{
				visitor.VisitCompuRationalCoeffs(this.Left);
			}
		}

		/// <summary>
		/// Returns whether the diff object holds a VCompuConst.
		/// </summary>
		public bool IsCompuConst() 
		{
			// This class is always the VCompuRationalCoeffs branch of the choice, so these four
			// answers are fixed and mirror those of CompuConstDiff.
			return false;
		}
		
		/// <summary>
		/// If the diff object is a VCompuConst this function returns it. Otherwise null is returned.
		/// </summary>
		public CompuConstDiff GetAsCompuConst()
		{
			return null;
		}
			
		/// <summary>
		/// Returns whether the diff object holds a VCompuRationalCoeffs.
		/// </summary>
		public bool IsCompuRationalCoeffs()
		{
			return true;
		}
		/// <summary>
		/// If the diff object is a VCompuRationalCoeffs this function returns it. Otherwise null is returned.
		/// </summary>
		public CompuRationalCoeffsDiff GetAsCompuRationalCoeffs()
		{
			return this;
		}
	}
}
