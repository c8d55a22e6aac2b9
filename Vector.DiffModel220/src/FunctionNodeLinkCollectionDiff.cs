/*
 * Creates the diff node for two function node link collections with an empty per-item list sized
 * by the larger side. It directs a visitor either to this node or to the left or right collection,
 * chosen by the result.
 */
using System;
using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
	public partial class FunctionNodeLinkCollectionDiff : OdxElementDiff, IDiffElement
	{
        #region Constructor

		public FunctionNodeLinkCollectionDiff(VFunctionNodeLinkCollection left,
													     VFunctionNodeLinkCollection right,
														 DiffResult result) : base(left, right, result)
		{
			// When both exist the larger count is used: 2 and 5 gives 5. A lone non-null side
			// gives its own count, and two null sides give 0.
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

			// Saved under the key that the FunctionNodeLink getter reads.
			mProperties["FunctionNodeLinkCollection"] = new DiffList<OdxElementDiff>(maxCount);
		}
		
		#endregion

        #region Accessor Methods

		public override void Accept(OdxDiffModelVisitor visitor)
		{
			visitor.VisitFunctionNodeLinkCollection(this);
		}

		public override void Accept(VOdxElementVisitor visitor)
		{
			// An Added result visits the right collection; all other results, including Unknown,
			// visit the left.
			if (Result == DiffResult.Added)
			{
				visitor.VisitFunctionNodeLinkCollection(Right);
			}
			else
			{
				visitor.VisitFunctionNodeLinkCollection(Left);
			}
		}

        #endregion

        #region Private/Unused constructors

		/// <summary>
		/// Forwards with Unknown as the result, so the list is sized as in the full constructor.
		/// </summary>
		public FunctionNodeLinkCollectionDiff(VFunctionNodeLinkCollection left,
													     VFunctionNodeLinkCollection right)
			: this(left, right, DiffResult.Unknown)
		{
		}

        // This constructor should not be used!
		private FunctionNodeLinkCollectionDiff()
			: this(null, null, DiffResult.Unknown)
		{
		}

		#endregion
	}
}
