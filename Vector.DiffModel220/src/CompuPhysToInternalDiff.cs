using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
	/// <summary>
	/// Difference of two VCompuPhysToInternal objects.
	/// Differences can be found by checking the Result property for the following values:
	/// <see cref="DiffResult.Added"/>, <see cref="DiffResult.Deleted"/>, <see cref="DiffResult.Modified"/> and
	/// <see cref="DiffResult.Unchanged"/>.
	/// If the result is Modified, the IsDiff functions of all properties can be used to find out which one differs.
	/// The modification can also be found by checking the Result property of the properties.
	/// </summary>
	public class CompuPhysToInternalDiff : OdxElementDiff
	{
		/// <summary>
		/// Difference of the CompuScalesProgCodeChoice properties from the left and right elements.
		/// </summary>
		public ICompuScalesProgCodeChoiceDiff CompuScalesProgCodeChoice
		{
			get
			{
				// Null is returned when mProperties is null or lacks the
				// "CompuScalesProgCodeChoice" key.
				IDiffElement diff = null;
				if (mProperties != null)
				{
					mProperties.TryGetValue("CompuScalesProgCodeChoice", out diff);
				}
				// The stored diff must implement ICompuScalesProgCodeChoiceDiff, or the cast
				// yields null.
				return diff as ICompuScalesProgCodeChoiceDiff;
			}
			set
			{
				// Requires mProperties to be non-null. Assigning replaces whatever was stored
				// under this key.
				mProperties["CompuScalesProgCodeChoice"] = value;
			}
		}
		/// <summary>
		/// Difference of the CompuDefaultValue properties from the left and right elements.
		/// </summary>
		public CompuDefaultValueDiff CompuDefaultValue
		{
			get
			{
				IDiffElement diff = null;
				if (mProperties != null)
				{
					mProperties.TryGetValue("CompuDefaultValue", out diff);
				}
				return diff as CompuDefaultValueDiff;
			}
			set
			{
				mProperties["CompuDefaultValue"] = value;
			}
		}

		/// <summary>
		/// The left element.
		/// </summary>
		/// <remarks>Depending on the DiffResult of this diff, the element might be null.</remarks>
		public VCompuPhysToInternal Left
		{
			// A missing left element and one that is not a VCompuPhysToInternal both give null.
			get { return mLeft as VCompuPhysToInternal; }
			set { mLeft = value; }
		}
		
		/// <summary>
		/// The right element.
		/// </summary>
		/// <remarks>Depending on the DiffResult of this diff, the element might be null.</remarks>
		public VCompuPhysToInternal Right
		{
			get { return mRight as VCompuPhysToInternal; }
			set { mRight = value; }
		}

		/// <summary>
		/// Creates a diff object with the given VCompuPhysToInternal objects as the left/right element.
		/// </summary>
		/// <param name="left">left element</param>
		/// <param name="right">right element</param>
		/// <param name="result">diffresult</param>
		public CompuPhysToInternalDiff(VCompuPhysToInternal left, VCompuPhysToInternal right, DiffResult result) : base(left, right, result) { }

		/// <summary>
		/// Creates a diff object with the given VCompuPhysToInternal objects as the left/right element estimating 
		/// the result by comparing the left/right element.
		/// </summary>
		/// <param name="left">left element</param>
		/// <param name="right">right element</param>
		public CompuPhysToInternalDiff(VCompuPhysToInternal left, VCompuPhysToInternal right) : this(left, right, DiffResult.Unknown) { }

		/// <summary>
		/// Constructor for the creation of empty diff objects.
		/// </summary>
		private CompuPhysToInternalDiff() : this (null, null, DiffResult.Unknown) { }

		/// <summary>
		/// Implementation of the visitor pattern.
		/// </summary>
		public override void Accept(OdxDiffModelVisitor visitor) { visitor.VisitCompuPhysToInternal(this); }

		/// <summary>
		/// Implementation of the visitor pattern.
		/// </summary>
		public override void Accept(Vector.ODXToolset.ODX220Model.VOdxElementVisitor visitor) 
		{ 
			// Added means only the right version has the element, so Right is visited. Every other
			// result, including Unknown, visits Left.
			if (Result == DiffResult.Added)
			{
				visitor.VisitCompuPhysToInternal(this.Right);
			}
			else
			{
				visitor.VisitCompuPhysToInternal(this.Left);
			}
		}
	}
}
