/*
 * Constructs the diff node for two function node collections and prepares an empty child list
 * sized from the larger collection. It routes visitors to this node or to one of the two sides.
 */
using System;
using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
	public partial class FunctionNodeCollectionDiff : OdxElementDiff, IDiffElement
	{
        #region Constructor

		public FunctionNodeCollectionDiff(VFunctionNodeCollection left,
													     VFunctionNodeCollection right,
														 DiffResult result) : base(left, right, result)
		{
			// Both present: the maximum count, so 7 and 7 gives 7. One side null: the other side's
			// count. Both null: 0.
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

			// The FunctionNode getter reads this entry back by the same key string.
			mProperties["FunctionNodeCollection"] = new DiffList<OdxElementDiff>(maxCount);
		}
		
		#endregion

        #region Accessor Methods

		public override void Accept(OdxDiffModelVisitor visitor)
		{
			visitor.VisitFunctionNodeCollection(this);
		}

		public override void Accept(VOdxElementVisitor visitor)
		{
			// Added picks the right side; any other result, Unknown included, picks the left.
			if (Result == DiffResult.Added)
			{
				visitor.VisitFunctionNodeCollection(Right);
			}
			else
			{
				visitor.VisitFunctionNodeCollection(Left);
			}
		}

        #endregion

        #region Private/Unused constructors

		/// <summary>
		/// Fills in Unknown as the result for callers that do not supply one.
		/// </summary>
		public FunctionNodeCollectionDiff(VFunctionNodeCollection left,
													     VFunctionNodeCollection right)
			: this(left, right, DiffResult.Unknown)
		{
		}

        // This constructor should not be used!
		private FunctionNodeCollectionDiff()
			: this(null, null, DiffResult.Unknown)
		{
		}

		#endregion
	}
}
