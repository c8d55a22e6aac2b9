/*
 * Builds a diff node for two VComparamCollection values, holding the child element diffs in a
 * DiffList stored in the inherited property map.
 */
using System;
using System.Linq;
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    public class ComparamCollectionDiff : OdxElementDiff
	{
		public DiffList<OdxElementDiff> Comparam
		{
			get
			{
				IDiffElement result = null;
				if (mProperties != null)
				{
					mProperties.TryGetValue("ComparamCollection", out result);
				}
				return result as DiffList<OdxElementDiff>;
			}
			set
			{
				mProperties["ComparamCollection"] = value;
			}
		}
		public new VComparamCollection Left
		{
			// The as cast gives null if the base field holds an object that is not a
			// VComparamCollection.
			get { return mLeft as VComparamCollection; }
			set { mLeft = value; }
		}
		public new VComparamCollection Right
		{
			get { return mRight as VComparamCollection; }
			set { mRight = value; }
		}
		public ComparamCollectionDiff(VComparamCollection left, VComparamCollection right, DiffResult result)
			: base(left,right,result)
		{
			// With one side null the other side's count is used; with both null, as from the
			// private constructor, capacity stays 0.
			int capacity = 0;
			if(left != null)
			{
				if (right != null)
				{
					capacity = Math.Max(left.Count(), right.Count());
				}
				else
				{
					capacity = left.Count();
				}
			}
			else if(right != null)
			{
				capacity = right.Count();
			}
			mProperties["ComparamCollection"] = new DiffList<OdxElementDiff>(capacity);
		}

		public override void Accept(OdxDiffModelVisitor visitor)
		{
			visitor.VisitComparamCollection(this);
		}
		public override void Accept(VOdxElementVisitor visitor)
		{
			if (Result == DiffResult.Added)
				visitor.VisitComparamCollection(Right);
			else
				visitor.VisitComparamCollection(Left);
		}
		/// <summary>
		/// This form leaves the outcome Unknown, so the element visitor will receive Left.
		/// </summary>
		public ComparamCollectionDiff(VComparamCollection left, VComparamCollection right)
			: this(left, right, DiffResult.Unknown)
		{
		}
		private ComparamCollectionDiff()
			: this(null, null, DiffResult.Unknown)
		{
		}
    }
}
