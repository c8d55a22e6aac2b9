using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
	/// <summary>
	/// Difference of two VCompuInverseValue objects.
	/// Differences can be found by checking the Result property for the following values:
	/// <see cref="DiffResult.Added"/>, <see cref="DiffResult.Deleted"/>, <see cref="DiffResult.Modified"/> and
	/// <see cref="DiffResult.Unchanged"/>.
	/// If the result is Modified, the IsDiff functions of all properties can be used to find out which one differs.
	/// The modification can also be found by checking the Result property of the properties.
	/// </summary>
	public class CompuInverseValueDiff : OdxElementDiff
	{
		/// <summary>
		/// Difference of the V properties from the left and right elements.
		/// </summary>
		public PrimitiveTypeDiff<double> V
		{
			get
			{
				// Null is returned if mProperties is null or holds no "V" entry.
				IDiffElement diff = null;
				if (mProperties != null)
				{
					mProperties.TryGetValue("V", out diff);
				}
				// The as cast gives null when the stored diff is not a PrimitiveTypeDiff<double>.
				return diff as PrimitiveTypeDiff<double>;
			}
			set
			{
				// Requires mProperties to be non-null. The indexer overwrites any "V" entry
				// already present.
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
		public VCompuInverseValue Left
		{
			// Null for a missing element and for one of a type other than VCompuInverseValue.
			get { return mLeft as VCompuInverseValue; }
			set { mLeft = value; }
		}
		
		/// <summary>
		/// The right element.
		/// </summary>
		/// <remarks>Depending on the DiffResult of this diff, the element might be null.</remarks>
		public VCompuInverseValue Right
		{
			get { return mRight as VCompuInverseValue; }
			set { mRight = value; }
		}

		/// <summary>
		/// Creates a diff object with the given VCompuInverseValue objects as the left/right element.
		/// </summary>
		/// <param name="left">left element</param>
		/// <param name="right">right element</param>
		/// <param name="result">diffresult</param>
		public CompuInverseValueDiff(VCompuInverseValue left, VCompuInverseValue right, DiffResult result) : base(left, right, result) { }

		/// <summary>
		/// Creates a diff object with the given VCompuInverseValue objects as the left/right element estimating 
		/// the result by comparing the left/right element.
		/// </summary>
		/// <param name="left">left element</param>
		/// <param name="right">right element</param>
		public CompuInverseValueDiff(VCompuInverseValue left, VCompuInverseValue right) : this(left, right, DiffResult.Unknown) { }

		/// <summary>
		/// Constructor for the creation of empty diff objects.
		/// </summary>
		private CompuInverseValueDiff() : this (null, null, DiffResult.Unknown) { }

		/// <summary>
		/// Implementation of the visitor pattern.
		/// </summary>
		public override void Accept(OdxDiffModelVisitor visitor) { visitor.VisitCompuInverseValue(this); }

		/// <summary>
		/// Implementation of the visitor pattern.
		/// </summary>
		public override void Accept(Vector.ODXToolset.ODX220Model.VOdxElementVisitor visitor) 
		{ 
			// An added element exists only on the right, so Right is visited. All other results
			// visit Left.
			if (Result == DiffResult.Added)
			{
				visitor.VisitCompuInverseValue(this.Right);
			}
			else
			{
				visitor.VisitCompuInverseValue(this.Left);
			}
		}
	}
}
