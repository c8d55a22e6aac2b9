using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
	/// <summary>
	/// Difference of two VCompuMethod objects.
	/// Differences can be found by checking the Result property for the following values:
	/// <see cref="DiffResult.Added"/>, <see cref="DiffResult.Deleted"/>, <see cref="DiffResult.Modified"/> and
	/// <see cref="DiffResult.Unchanged"/>.
	/// If the result is Modified, the IsDiff functions of all properties can be used to find out which one differs.
	/// The modification can also be found by checking the Result property of the properties.
	/// </summary>
	public class CompuMethodDiff : OdxElementDiff
	{
		/// <summary>
		/// Difference of the Category properties from the left and right elements.
		/// </summary>
		public PrimitiveTypeDiff<VCompuMethod.VCompuCategory> Category
		{
			get
			{
				// Stays null when mProperties is null or has no "Category" entry.
				IDiffElement diff = null;
				if (mProperties != null)
				{
					mProperties.TryGetValue("Category", out diff);
				}
				// PrimitiveTypeDiff<VCompuMethod.VCompuCategory> is a distinct type from other
				// PrimitiveTypeDiff instantiations. A diff stored with another type argument
				// therefore reads back as null.
				return diff as PrimitiveTypeDiff<VCompuMethod.VCompuCategory>;
			}
			set
			{
				// Requires mProperties to be non-null. Any earlier "Category" entry is replaced.
				mProperties["Category"] = value;
			}
		}
		/// <summary>
		/// Difference of the CompuInternalToPhys properties from the left and right elements.
		/// </summary>
		public CompuInternalToPhysDiff CompuInternalToPhys
		{
			get
			{
				IDiffElement diff = null;
				if (mProperties != null)
				{
					// The key must match the setter's string exactly, or the getter returns null.
					mProperties.TryGetValue("CompuInternalToPhys", out diff);
				}
				return diff as CompuInternalToPhysDiff;
			}
			set
			{
				mProperties["CompuInternalToPhys"] = value;
			}
		}
		/// <summary>
		/// Difference of the CompuPhysToInternal properties from the left and right elements.
		/// </summary>
		public CompuPhysToInternalDiff CompuPhysToInternal
		{
			get
			{
				IDiffElement diff = null;
				if (mProperties != null)
				{
					mProperties.TryGetValue("CompuPhysToInternal", out diff);
				}
				return diff as CompuPhysToInternalDiff;
			}
			set
			{
				mProperties["CompuPhysToInternal"] = value;
			}
		}

		/// <summary>
		/// The left element.
		/// </summary>
		/// <remarks>Depending on the DiffResult of this diff, the element might be null.</remarks>
		public VCompuMethod Left
		{
			// Null both when no left element is held and when it is not a VCompuMethod.
			get { return mLeft as VCompuMethod; }
			set { mLeft = value; }
		}
		
		/// <summary>
		/// The right element.
		/// </summary>
		/// <remarks>Depending on the DiffResult of this diff, the element might be null.</remarks>
		public VCompuMethod Right
		{
			get { return mRight as VCompuMethod; }
			set { mRight = value; }
		}

		/// <summary>
		/// Creates a diff object with the given VCompuMethod objects as the left/right element.
		/// </summary>
		/// <param name="left">left element</param>
		/// <param name="right">right element</param>
		/// <param name="result">diffresult</param>
		public CompuMethodDiff(VCompuMethod left, VCompuMethod right, DiffResult result) : base(left, right, result) { }

		/// <summary>
		/// Creates a diff object with the given VCompuMethod objects as the left/right element estimating 
		/// the result by comparing the left/right element.
		/// </summary>
		/// <param name="left">left element</param>
		/// <param name="right">right element</param>
		public CompuMethodDiff(VCompuMethod left, VCompuMethod right) : this(left, right, DiffResult.Unknown) { }

		/// <summary>
		/// Constructor for the creation of empty diff objects.
		/// </summary>
		private CompuMethodDiff() : this (null, null, DiffResult.Unknown) { }

		/// <summary>
		/// Implementation of the visitor pattern.
		/// </summary>
		public override void Accept(OdxDiffModelVisitor visitor) { visitor.VisitCompuMethod(this); }

		/// <summary>
		/// Implementation of the visitor pattern.
		/// </summary>
		public override void Accept(Vector.ODXToolset.ODX220Model.VOdxElementVisitor visitor) 
		{ 
			// Only an Added diff visits Right, since the left version lacks the element. Deleted,
			// Modified, Unchanged and Unknown visit Left.
			if (Result == DiffResult.Added)
			{
				visitor.VisitCompuMethod(this.Right);
			}
			else
			{
				visitor.VisitCompuMethod(this.Left);
			}
		}
	}
}
