using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
	/// <summary>
	/// Difference of two VCompuInternalToPhys objects.
	/// Differences can be found by checking the Result property for the following values:
	/// <see cref="DiffResult.Added"/>, <see cref="DiffResult.Deleted"/>, <see cref="DiffResult.Modified"/> and
	/// <see cref="DiffResult.Unchanged"/>.
	/// If the result is Modified, the IsDiff functions of all properties can be used to find out which one differs.
	/// The modification can also be found by checking the Result property of the properties.
	/// </summary>
	public class CompuInternalToPhysDiff : OdxElementDiff
	{
		/// <summary>
		/// Difference of the CompuScalesProgCodeChoice properties from the left and right elements.
		/// </summary>
		public ICompuScalesProgCodeChoiceDiff CompuScalesProgCodeChoice
		{
			get
			{
				// Remains null unless mProperties exists and contains the
				// "CompuScalesProgCodeChoice" key.
				IDiffElement diff = null;
				if (mProperties != null)
				{
					mProperties.TryGetValue("CompuScalesProgCodeChoice", out diff);
				}
				// The stored diff must implement ICompuScalesProgCodeChoiceDiff; otherwise the
				// cast gives null.
				return diff as ICompuScalesProgCodeChoiceDiff;
			}
			set
			{
				// Requires mProperties to be non-null. Assigning replaces the previous entry under
				// this key.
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
		public VCompuInternalToPhys Left
		{
			// A left element that is not a VCompuInternalToPhys reads back as null, the same as a
			// missing one.
			get { return mLeft as VCompuInternalToPhys; }
			set { mLeft = value; }
		}
		
		/// <summary>
		/// The right element.
		/// </summary>
		/// <remarks>Depending on the DiffResult of this diff, the element might be null.</remarks>
		public VCompuInternalToPhys Right
		{
			get { return mRight as VCompuInternalToPhys; }
			set { mRight = value; }
		}

		/// <summary>
		/// Creates a diff object with the given VCompuInternalToPhys objects as the left/right element.
		/// </summary>
		/// <param name="left">left element</param>
		/// <param name="right">right element</param>
		/// <param name="result">diffresult</param>
		public CompuInternalToPhysDiff(VCompuInternalToPhys left, VCompuInternalToPhys right, DiffResult result) : base(left, right, result) { }

		/// <summary>
		/// Creates a diff object with the given VCompuInternalToPhys objects as the left/right element estimating 
		/// the result by comparing the left/right element.
		/// </summary>
		/// <param name="left">left element</param>
		/// <param name="right">right element</param>
		public CompuInternalToPhysDiff(VCompuInternalToPhys left, VCompuInternalToPhys right) : this(left, right, DiffResult.Unknown) { }

		/// <summary>
		/// Constructor for the creation of empty diff objects.
		/// </summary>
		private CompuInternalToPhysDiff() : this (null, null, DiffResult.Unknown) { }

		/// <summary>
		/// Implementation of the visitor pattern.
		/// </summary>
		public override void Accept(OdxDiffModelVisitor visitor) { visitor.VisitCompuInternalToPhys(this); }

		/// <summary>
		/// Implementation of the visitor pattern.
		/// </summary>
		public override void Accept(Vector.ODXToolset.ODX220Model.VOdxElementVisitor visitor) 
		{ 
			// Added means the element exists only in the right version, so Right is passed.
			// Deleted, Modified, Unchanged and Unknown pass Left.
			if (Result == DiffResult.Added)
			{
				visitor.VisitCompuInternalToPhys(this.Right);
			}
			else
			{
				visitor.VisitCompuInternalToPhys(this.Left);
			}
		}
	}
}
