/*
 * Pairs a left and a right sub-component pattern collection as one diff node. It keeps a child
 * diff list for them in the base class property map under the key SubComponentPatternCollection.
 * Construction builds that list from the two collection counts; afterwards the SubComponentPattern
 * property reads or swaps it, and Accept routes visitors either to this node or to a compared
 * collection.
 */
using System;
using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
	public class SubComponentPatternCollectionDiff : OdxElementDiff, IDiffElement
	{
		public SubComponentPatternCollectionDiff(VSubComponentPatternCollection left, VSubComponentPatternCollection right, DiffResult result) : base(left, right, result)
		{
			int num = 0;
			if (left != null)
			{
				num = ((right != null) ? Math.Max(left.Count(), right.Count()) : left.Count());
			}
			else if (right != null)
			{
				num = right.Count();
			}
			this.mProperties["SubComponentPatternCollection"] = new DiffList<OdxElementDiff>(num);
		}

		public override void Accept(OdxDiffModelVisitor visitor)
		{
			visitor.VisitSubComponentPatternCollection(this);
		}

		public override void Accept(VOdxElementVisitor visitor)
		{
			if (base.Result == DiffResult.Added)
			{
				visitor.VisitSubComponentPatternCollection(this.Right);
				return;
			}
			visitor.VisitSubComponentPatternCollection(this.Left);
		}

		public DiffList<OdxElementDiff> SubComponentPattern
		{
			get
			{
				// Yields null when the property map is absent, the key was never set, or the
				// stored value is some other IDiffElement.
				IDiffElement result = null;
				if (this.mProperties != null)
				{
					this.mProperties.TryGetValue("SubComponentPatternCollection", out result);
				}
				return result as DiffList<OdxElementDiff>;
			}
			set
			{
				this.mProperties["SubComponentPatternCollection"] = value;
			}
		}

		public VSubComponentPatternCollection Left
		{
			get
			{
				// The cast gives null if the stored base element is not a pattern collection.
				return this.mLeft as VSubComponentPatternCollection;
			}
			set
			{
				this.mLeft = (value as VOdxElement);
			}
		}

		public VSubComponentPatternCollection Right
		{
			get
			{
				return this.mRight as VSubComponentPatternCollection;
			}
			set
			{
				this.mRight = (value as VOdxElement);
			}
		}

		public SubComponentPatternCollectionDiff(VSubComponentPatternCollection left, VSubComponentPatternCollection right) : this(left, right, DiffResult.Unknown)
		{
		}

		private SubComponentPatternCollectionDiff() : this(null, null, DiffResult.Unknown)
		{
		}
	}
}
