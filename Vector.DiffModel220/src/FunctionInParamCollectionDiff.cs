/*
 * Sets up the diff node for two input-parameter collections with an empty per-item list sized for
 * the larger side. It dispatches visitors either to the diff node or to the left or right model
 * collection.
 */
using System;
using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
	public partial class FunctionInParamCollectionDiff : OdxElementDiff, IDiffElement
	{
        #region Constructor

		public FunctionInParamCollectionDiff(VFunctionInParamCollection left,
													     VFunctionInParamCollection right,
														 DiffResult result) : base(left, right, result)
		{
			// If both exist, the greater count is used: 0 and 6 gives 6. Otherwise the one
			// non-null side's count is used, or 0 when both are null.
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

			// Stored under the key that the FunctionInParam getter looks up.
			mProperties["FunctionInParamCollection"] = new DiffList<OdxElementDiff>(maxCount);
		}
		
		#endregion

        #region Accessor Methods

		public override void Accept(OdxDiffModelVisitor visitor)
		{
			visitor.VisitFunctionInParamCollection(this);
		}

		public override void Accept(VOdxElementVisitor visitor)
		{
			// An Added result sends the right collection to the visitor; all other results,
			// including Unknown, send the left.
			if (Result == DiffResult.Added)
			{
				visitor.VisitFunctionInParamCollection(Right);
			}
			else
			{
				visitor.VisitFunctionInParamCollection(Left);
			}
		}

        #endregion

        #region Private/Unused constructors

		/// <summary>
		/// Passes Unknown as the result and otherwise behaves like the three-argument constructor.
		/// </summary>
		public FunctionInParamCollectionDiff(VFunctionInParamCollection left,
													     VFunctionInParamCollection right)
			: this(left, right, DiffResult.Unknown)
		{
		}

        // This constructor should not be used!
		private FunctionInParamCollectionDiff()
			: this(null, null, DiffResult.Unknown)
		{
		}

		#endregion
	}
}
