/*
 * Builds the diff node for two function node group collections, storing an empty list for the item
 * diffs that is sized from the larger input. Visitors reach either this node or the compared left
 * or right collection.
 */
using System;
using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
	public partial class FunctionNodeGroupCollectionDiff : OdxElementDiff, IDiffElement
	{
        #region Constructor

		public FunctionNodeGroupCollectionDiff(VFunctionNodeGroupCollection left,
													     VFunctionNodeGroupCollection right,
														 DiffResult result) : base(left, right, result)
		{
			// With both inputs the larger count is chosen, e.g. 1 and 3 gives 3. If only one side
			// is set, its count is used, and if neither is, 0 remains.
			System.Int32 maxCount = 0;
			if ((left != null) && (right != null))
			{
				maxCount = Math.Max(left.Count(), right.Count());
			}
			else if (left != null)
			{
				maxCount = left.Count();
			}
			else if (right != null)
			{
				maxCount = right.Count();
			}

			// This entry is what the FunctionNodeGroup property returns, so both must use the same
			// key.
			mProperties["FunctionNodeGroupCollection"] = new DiffList<OdxElementDiff>(maxCount);
		}
		
		#endregion

        #region Accessor Methods

		public override void Accept(OdxDiffModelVisitor visitor)
		{
			visitor.VisitFunctionNodeGroupCollection(this);
		}

		public override void Accept(VOdxElementVisitor visitor)
		{
			// Added routes the visit to the right collection; every other value routes it to the
			// left.
			if (Result == DiffResult.Added)
			{
				visitor.VisitFunctionNodeGroupCollection(Right);
			}
			else
			{
				visitor.VisitFunctionNodeGroupCollection(Left);
			}
		}

        #endregion

        #region Private/Unused constructors

		public FunctionNodeGroupCollectionDiff(VFunctionNodeGroupCollection left,
													     VFunctionNodeGroupCollection right)
			: this(left, right, DiffResult.Unknown)
		{
		}

        // This constructor should not be used!
		private FunctionNodeGroupCollectionDiff()
			: this(null, null, DiffResult.Unknown)
		{
		}

		#endregion
	}
}
