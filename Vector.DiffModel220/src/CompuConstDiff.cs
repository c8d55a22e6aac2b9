using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
	/// <summary>
	/// Difference of two VCompuConst objects.
	/// Differences can be found by checking the Result property for the following values:
	/// <see cref="DiffResult.Added"/>, <see cref="DiffResult.Deleted"/>, <see cref="DiffResult.Modified"/> and
	/// <see cref="DiffResult.Unchanged"/>.
	/// If the result is Modified, the IsDiff functions of all properties can be used to find out which one differs.
	/// The modification can also be found by checking the Result property of the properties.
	/// </summary>
	public class CompuConstDiff : OdxElementDiff, ICompuConstCompuRationalCoeffsChoiceDiff
	{
		/// <summary>
		/// Difference of the V properties from the left and right elements.
		/// </summary>
		public PrimitiveTypeDiff<double> V
		{
			// Stays null when mProperties is null or has no "V" entry, so a missing property reads
			// back as null instead of throwing.
			get
			{
				IDiffElement diff = null;
				if (mProperties != null)
				{
					// This key must match the one the setter writes, or the property never reads
					// back.
					mProperties.TryGetValue("V", out diff);
				}
				// The as cast also yields null if the diff stored under "V" has another type.
				return diff as PrimitiveTypeDiff<double>;
			}
			set
			{
				// Requires mProperties to be non-null. The indexer replaces any diff already
				// stored under "V".
				mProperties["V"] = value;
			}
		}
		/// <summary>
		/// Difference of the Vt properties from the left and right elements.
		/// </summary>
		public VtDiff Vt
		{
			get
			{
				IDiffElement diff = null;
				if (mProperties != null)
				{
					mProperties.TryGetValue("Vt", out diff);
				}
				return diff as VtDiff;
			}
			set
			{
				mProperties["Vt"] = value;
			}
		}

		/// <summary>
		/// The left element.
		/// </summary>
		/// <remarks>Depending on the DiffResult of this diff, the element might be null.</remarks>
		public VCompuConst Left
		{
			// Null both when no left element is held and when the held element is not a
			// VCompuConst.
			get { return mLeft as VCompuConst; }
			set { mLeft = value; }
		}
		
		/// <summary>
		/// The right element.
		/// </summary>
		/// <remarks>Depending on the DiffResult of this diff, the element might be null.</remarks>
		public VCompuConst Right
		{
			get { return mRight as VCompuConst; }
			set { mRight = value; }
		}

		/// <summary>
		/// Creates a diff object with the given VCompuConst objects as the left/right element.
		/// </summary>
		/// <param name="left">left element</param>
		/// <param name="right">right element</param>
		/// <param name="result">diffresult</param>
		public CompuConstDiff(VCompuConst left, VCompuConst right, DiffResult result) : base(left, right, result) { }

		/// <summary>
		/// Creates a diff object with the given VCompuConst objects as the left/right element estimating 
		/// the result by comparing the left/right element.
		/// </summary>
		/// <param name="left">left element</param>
		/// <param name="right">right element</param>
		public CompuConstDiff(VCompuConst left, VCompuConst right) : this(left, right, DiffResult.Unknown) { }

		/// <summary>
		/// Constructor for the creation of empty diff objects.
		/// </summary>
		private CompuConstDiff() : this (null, null, DiffResult.Unknown) { }

		/// <summary>
		/// Implementation of the visitor pattern.
		/// </summary>
		public override void Accept(OdxDiffModelVisitor visitor) { visitor.VisitCompuConst(this); }

		/// <summary>
		/// Implementation of the visitor pattern.
		/// </summary>
		public override void Accept(Vector.ODXToolset.ODX220Model.VOdxElementVisitor visitor) 
		{ 
			// An added element exists only in the right version, so Right is visited. Deleted,
			// Modified, Unchanged and Unknown all visit Left.
			if (Result == DiffResult.Added)
			{
				visitor.VisitCompuConst(this.Right);
			}
			else
			{
				visitor.VisitCompuConst(this.Left);
			}
		}

		/// <summary>
		/// Returns whether the diff object holds a VCompuConst.
		/// </summary>
		public bool IsCompuConst() 
		{
			// This class is always the VCompuConst branch of the choice, so this answer and
			// GetAsCompuConst are fixed. CompuRationalCoeffsDiff answers the opposite way, which
			// lets callers branch without casting.
			return true;
		}
		
		/// <summary>
		/// If the diff object is a VCompuConst this function returns it. Otherwise null is returned.
		/// </summary>
		public CompuConstDiff GetAsCompuConst()
		{
			return this;
		}
			
		/// <summary>
		/// Returns whether the diff object holds a VCompuRationalCoeffs.
		/// </summary>
		public bool IsCompuRationalCoeffs()
		{
			return false;
		}
		/// <summary>
		/// If the diff object is a VCompuRationalCoeffs this function returns it. Otherwise null is returned.
		/// </summary>
		public CompuRationalCoeffsDiff GetAsCompuRationalCoeffs()
		{
			return null;
		}
	}
}
