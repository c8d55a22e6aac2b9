/*
 * Holds the comparison of two sub-component param connector collections, a left and a right one,
 * either of which may be null. The constructor stores a child diff list under a fixed property
 * key, and the SubComponentParamConnector property reads that entry back or replaces it. The two
 * Accept overloads hand either this diff or one of the compared collections to a visitor.
 */
using System;
using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
	public class SubComponentParamConnectorCollectionDiff : OdxElementDiff, IDiffElement
	{
		public SubComponentParamConnectorCollectionDiff(VSubComponentParamConnectorCollection left, VSubComponentParamConnectorCollection right, DiffResult result) : base(left, right, result)
		{
			// The list size is the larger of the two counts, so there can be one slot per index of
			// either side: left 3 and right 5 give 5, left 4 with no right gives 4, and two nulls
			// give 0.
			int num = 0;
			if (left != null)
			{
				num = ((right != null) ? Math.Max(left.Count(), right.Count()) : left.Count());
			}
			else if (right != null)
			{
				num = right.Count();
			}
			this.mProperties["SubComponentParamConnectorCollection"] = new DiffList<OdxElementDiff>(num);
		}

		public override void Accept(OdxDiffModelVisitor visitor)
		{
			visitor.VisitSubComponentParamConnectorCollection(this);
		}

		public override void Accept(VOdxElementVisitor visitor)
		{
			// Only an Added result visits the right collection; every other result, Unknown
			// included, visits the left one.
			if (base.Result == DiffResult.Added)
			{
				visitor.VisitSubComponentParamConnectorCollection(this.Right);
				return;
			}
			visitor.VisitSubComponentParamConnectorCollection(this.Left);
		}

		public DiffList<OdxElementDiff> SubComponentParamConnector
		{
			get
			{
				IDiffElement result = null;
				if (this.mProperties != null)
				{
					this.mProperties.TryGetValue("SubComponentParamConnectorCollection", out result);
				}
				return result as DiffList<OdxElementDiff>;
			}
			set
			{
				this.mProperties["SubComponentParamConnectorCollection"] = value;
			}
		}

		public VSubComponentParamConnectorCollection Left
		{
			get
			{
				return this.mLeft as VSubComponentParamConnectorCollection;
			}
			set
			{
				this.mLeft = (value as VOdxElement);
			}
		}

		public VSubComponentParamConnectorCollection Right
		{
			get
			{
				return this.mRight as VSubComponentParamConnectorCollection;
			}
			set
			{
				this.mRight = (value as VOdxElement);
			}
		}

		public SubComponentParamConnectorCollectionDiff(VSubComponentParamConnectorCollection left, VSubComponentParamConnectorCollection right) : this(left, right, DiffResult.Unknown)
		{
		}

		private SubComponentParamConnectorCollectionDiff() : this(null, null, DiffResult.Unknown)
		{
		}
	}
}
