using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
	/// <summary>
	/// Difference of two VCompuDefaultValue objects.
	/// Differences can be found by checking the Result property for the following values:
	/// <see cref="DiffResult.Added"/>, <see cref="DiffResult.Deleted"/>, <see cref="DiffResult.Modified"/> and
	/// <see cref="DiffResult.Unchanged"/>.
	/// If the result is Modified, the IsDiff functions of all properties can be used to find out which one differs.
	/// The modification can also be found by checking the Result property of the properties.
	/// </summary>
	public class CompuDefaultValueDiff : OdxElementDiff
	{
		/// <summary>
		/// Difference of the V properties from the left and right elements.
		/// </summary>
		public PrimitiveTypeDiff<double> V
		{
			get
			{
				// Null is returned when mProperties is null or lacks the "V" key.
				IDiffElement diff = null;
				if (mProperties != null)
				{
					mProperties.TryGetValue("V", out diff);
				}
				return diff as PrimitiveTypeDiff<double>;
			}
			set
			{
				// Requires mProperties to be non-null. An existing "V" entry is overwritten, not
				// merged.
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
		/// Difference of the CompuInverseValue properties from the left and right elements.
		/// </summary>
		public CompuInverseValueDiff CompuInverseValue
		{
			get
			{
				// Absent, or stored under a different key spelling, both read as null.
				IDiffElement diff = null;
				if (mProperties != null)
				{
					mProperties.TryGetValue("CompuInverseValue", out diff);
				}
				// A diff of another type stored under "CompuInverseValue" also comes back as null.
				return diff as CompuInverseValueDiff;
			}
			set
			{
				// The key string must stay identical to the getter's, since nothing else ties the
				// two together.
				mProperties["CompuInverseValue"] = value;
			}
		}

		/// <summary>
		/// The left element.
		/// </summary>
		/// <remarks>Depending on the DiffResult of this diff, the element might be null.</remarks>
		public VCompuDefaultValue Left
		{
			// The cast returns null for a missing element and for any object that is not a
			// VCompuDefaultValue.
			get { return mLeft as VCompuDefaultValue; }
			set { mLeft = value; }
		}
		
		/// <summary>
		/// The right element.
		/// </summary>
		/// <remarks>Depending on the DiffResult of this diff, the element might be null.</remarks>
		public VCompuDefaultValue Right
		{
			get { return mRight as VCompuDefaultValue; }
			set { mRight = value; }
		}

		/// <summary>
		/// Creates a diff object with the given VCompuDefaultValue objects as the left/right element.
		/// </summary>
		/// <param name="left">left element</param>
		/// <param name="right">right element</param>
		/// <param name="result">diffresult</param>
		public CompuDefaultValueDiff(VCompuDefaultValue left, VCompuDefaultValue right, DiffResult result) : base(left, right, result) { }

		/// <summary>
		/// Creates a diff object with the given VCompuDefaultValue objects as the left/right element estimating 
		/// the result by comparing the left/right element.
		/// </summary>
		/// <param name="left">left element</param>
		/// <param name="right">right element</param>
		public CompuDefaultValueDiff(VCompuDefaultValue left, VCompuDefaultValue right) : this(left, right, DiffResult.Unknown) { }

		/// <summary>
		/// Constructor for the creation of empty diff objects.
		/// </summary>
		private CompuDefaultValueDiff() : this (null, null, DiffResult.Unknown) { }

		/// <summary>
		/// Implementation of the visitor pattern.
		/// </summary>
		public override void Accept(OdxDiffModelVisitor visitor) { visitor.VisitCompuDefaultValue(this); }

		/// <summary>
		/// Implementation of the visitor pattern.
		/// </summary>
		public override void Accept(Vector.ODXToolset.ODX220Model.VOdxElementVisitor visitor) 
		{ 
			// Only an Added diff visits Right, because only the right version has the element.
			// Every other result, including Unknown, visits Left.
			if (Result == DiffResult.Added)
			{
				visitor.VisitCompuDefaultValue(this.Right);
			}
			else
			{
				visitor.VisitCompuDefaultValue(this.Left);
			}
		}
	}
}
