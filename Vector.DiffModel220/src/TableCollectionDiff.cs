/*
 * Compares a left and a right table collection as one diff node. Its child diff list is created
 * from the larger of the two counts, stored under the key TableCollection, and exposed through the
 * Table property.
 */
using System;
using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
	public class TableCollectionDiff : OdxElementDiff, IDiffElement
	{
		public TableCollectionDiff(VTableCollection left, VTableCollection right, DiffResult result) : base(left, right, result)
		{
			int num = 0;
			if (left != null)
			{
				// With both sides present the list follows the bigger collection, so 2 left and 7
				// right tables give a list built with 7.
				num = ((right != null) ? Math.Max(left.Count(), right.Count()) : left.Count());
			}
			else if (right != null)
			{
				num = right.Count();
			}
			this.mProperties["TableCollection"] = new DiffList<OdxElementDiff>(num);
		}

		public override void Accept(OdxDiffModelVisitor visitor)
		{
			visitor.VisitTableCollection(this);
		}

		public override void Accept(VOdxElementVisitor visitor)
		{
			if (base.Result == DiffResult.Added)
			{
				visitor.VisitTableCollection(this.Right);
				return;
			}
			visitor.VisitTableCollection(this.Left);
		}

		public DiffList<OdxElementDiff> Table
		{
			get
			{
				IDiffElement result = null;
				if (this.mProperties != null)
				{
					this.mProperties.TryGetValue("TableCollection", out result);
				}
				return result as DiffList<OdxElementDiff>;
			}
			set
			{
				this.mProperties["TableCollection"] = value;
			}
		}

		public VTableCollection Left
		{
			get
			{
				return this.mLeft as VTableCollection;
			}
			set
			{
				this.mLeft = (value as VOdxElement);
			}
		}

		public VTableCollection Right
		{
			get
			{
				return this.mRight as VTableCollection;
			}
			set
			{
				this.mRight = (value as VOdxElement);
			}
		}

		/// <summary>
		/// Without a result argument the node starts as DiffResult.Unknown, which Accept treats
		/// like any non-Added result by visiting Left.
		/// </summary>
		public TableCollectionDiff(VTableCollection left, VTableCollection right) : this(left, right, DiffResult.Unknown)
		{
		}

		private TableCollectionDiff() : this(null, null, DiffResult.Unknown)
		{
		}
	}
}
