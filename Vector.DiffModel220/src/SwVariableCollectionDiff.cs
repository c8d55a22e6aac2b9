/*
 * Represents the diff between two software variable collections, with a child diff list sized from
 * their counts and kept under the key SwVariableCollection. The node can be walked in two ways: as
 * a diff node through OdxDiffModelVisitor, or as the compared model element through
 * VOdxElementVisitor.
 */
using System;
using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
	public class SwVariableCollectionDiff : OdxElementDiff, IDiffElement
	{
		public SwVariableCollectionDiff(VSwVariableCollection left, VSwVariableCollection right, DiffResult result) : base(left, right, result)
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
			this.mProperties["SwVariableCollection"] = new DiffList<OdxElementDiff>(num);
		}

		public override void Accept(OdxDiffModelVisitor visitor)
		{
			visitor.VisitSwVariableCollection(this);
		}

		public override void Accept(VOdxElementVisitor visitor)
		{
			if (base.Result == DiffResult.Added)
			{
				// For an Added result the right side is visited, and the method returns so that
				// the left side is not visited as well.
				visitor.VisitSwVariableCollection(this.Right);
				return;
			}
			visitor.VisitSwVariableCollection(this.Left);
		}

		public DiffList<OdxElementDiff> SwVariable
		{
			get
			{
				IDiffElement result = null;
				if (this.mProperties != null)
				{
					this.mProperties.TryGetValue("SwVariableCollection", out result);
				}
				return result as DiffList<OdxElementDiff>;
			}
			set
			{
				// Writes under the same key the constructor used, so the getter returns this value
				// afterwards.
				this.mProperties["SwVariableCollection"] = value;
			}
		}

		public VSwVariableCollection Left
		{
			get
			{
				return this.mLeft as VSwVariableCollection;
			}
			set
			{
				this.mLeft = (value as VOdxElement);
			}
		}

		public VSwVariableCollection Right
		{
			get
			{
				return this.mRight as VSwVariableCollection;
			}
			set
			{
				this.mRight = (value as VOdxElement);
			}
		}

		public SwVariableCollectionDiff(VSwVariableCollection left, VSwVariableCollection right) : this(left, right, DiffResult.Unknown)
		{
		}

		private SwVariableCollectionDiff() : this(null, null, DiffResult.Unknown)
		{
		}
	}
}
