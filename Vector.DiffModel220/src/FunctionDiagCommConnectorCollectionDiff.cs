/*
 * Builds the diff node for two connector collections by creating an empty per-item list sized from
 * the larger side. It then routes a visitor either to this node or to one of the compared
 * collections. The list is stored under the same key that the typed accessor reads back.
 */
using System;
using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
	public partial class FunctionDiagCommConnectorCollectionDiff : OdxElementDiff, IDiffElement
	{
        #region Constructor

		public FunctionDiagCommConnectorCollectionDiff(VFunctionDiagCommConnectorCollection left,
													     VFunctionDiagCommConnectorCollection right,
														 DiffResult result) : base(left, right, result)
		{
			// With both sides present the larger count wins: 3 on the left and 5 on the right
			// gives 5. With one side null the other side's count is used, and with both null the
			// count stays 0.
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

			// The key string must match the one in the typed property getter, or that getter
			// returns null.
			mProperties["FunctionDiagCommConnectorCollection"] = new DiffList<OdxElementDiff>(maxCount);
		}
		
		#endregion

        #region Accessor Methods

		public override void Accept(OdxDiffModelVisitor visitor)
		{
			visitor.VisitFunctionDiagCommConnectorCollection(this);
		}

		public override void Accept(VOdxElementVisitor visitor)
		{
			// An Added result visits the right collection; any other result, including Unknown,
			// visits the left one.
			if (Result == DiffResult.Added)
			{
				visitor.VisitFunctionDiagCommConnectorCollection(Right);
			}
			else
			{
				visitor.VisitFunctionDiagCommConnectorCollection(Left);
			}
		}

        #endregion

        #region Private/Unused constructors

		/// <summary>
		/// Runs the full constructor with Unknown, so the list is built just as when a result is
		/// given.
		/// </summary>
		public FunctionDiagCommConnectorCollectionDiff(VFunctionDiagCommConnectorCollection left,
													     VFunctionDiagCommConnectorCollection right)
			: this(left, right, DiffResult.Unknown)
		{
		}

        // This constructor should not be used!
		private FunctionDiagCommConnectorCollectionDiff()
			: this(null, null, DiffResult.Unknown)
		{
		}

		#endregion
	}
}
