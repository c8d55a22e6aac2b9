/*
 * Creates the diff node for two function dictionary collections, preparing an empty child list
 * under the shared property key. It lets a visitor see either this node or the left or right
 * collection, depending on the result.
 */
using System;
using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
	public partial class FunctionDictionaryCollectionDiff : OdxElementDiff, IDiffElement
	{
        #region Constructor

		public FunctionDictionaryCollectionDiff(VFunctionDictionaryCollection left,
													     VFunctionDictionaryCollection right,
														 DiffResult result) : base(left, right, result)
		{
			// Takes the larger count when both collections exist: 4 and 2 gives 4. A single
			// non-null side supplies its own count, and two null sides leave 0.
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

			// The typed FunctionDictionary property reads this entry back by the same key.
			mProperties["FunctionDictionaryCollection"] = new DiffList<OdxElementDiff>(maxCount);
		}
		
		#endregion

        #region Accessor Methods

		/// <summary>
		/// Dispatches to the diff-model visit method, passing this node itself.
		/// </summary>
		public override void Accept(OdxDiffModelVisitor visitor)
		{
			visitor.VisitFunctionDictionaryCollection(this);
		}

		public override void Accept(VOdxElementVisitor visitor)
		{
			// Only Added selects the right collection; Removed, Unknown and every other value pass
			// the left collection.
			if (Result == DiffResult.Added)
			{
				visitor.VisitFunctionDictionaryCollection(Right);
			}
			else
			{
				visitor.VisitFunctionDictionaryCollection(Left);
			}
		}

        #endregion

        #region Private/Unused constructors

		public FunctionDictionaryCollectionDiff(VFunctionDictionaryCollection left,
													     VFunctionDictionaryCollection right)
			: this(left, right, DiffResult.Unknown)
		{
		}

        // This constructor should not be used!
		private FunctionDictionaryCollectionDiff()
			: this(null, null, DiffResult.Unknown)
		{
		}

		#endregion
	}
}
