/*
 * Pairs two VComparamSpecCollection values with a result and a list of child element diffs, the
 * list living in the base property map under one key.
 */
using System;
using System.Linq;
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    public class ComparamSpecCollectionDiff : OdxElementDiff
	{
		public DiffList<OdxElementDiff> ComparamSpec
		{
			get
			{
				// Starts null so a missing map or key returns null instead of throwing; the as
				// cast also turns a wrongly typed entry into null.
				IDiffElement result = null;
				if (mProperties != null)
				{
					mProperties.TryGetValue("ComparamSpecCollection", out result);
				}
				return result as DiffList<OdxElementDiff>;
			}
			set
			{
				mProperties["ComparamSpecCollection"] = value;
			}
		}
		public new VComparamSpecCollection Left
		{
			get { return mLeft as VComparamSpecCollection; }
			set { mLeft = value; }
		}
		public new VComparamSpecCollection Right
		{
			get { return mRight as VComparamSpecCollection; }
			set { mRight = value; }
		}
		public ComparamSpecCollectionDiff(VComparamSpecCollection left, VComparamSpecCollection right, DiffResult result)
			: base(left,right,result)
		{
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
			// Written with the indexer, so the entry is created or replaced; the list starts empty
			// whatever its capacity.
			mProperties["ComparamSpecCollection"] = new DiffList<OdxElementDiff>(capacity);
		}

		public override void Accept(OdxDiffModelVisitor visitor)
		{
			visitor.VisitComparamSpecCollection(this);
		}
		public override void Accept(VOdxElementVisitor visitor)
		{
			if (Result == DiffResult.Added)
				visitor.VisitComparamSpecCollection(Right);
			else
				visitor.VisitComparamSpecCollection(Left);
		}
		public ComparamSpecCollectionDiff(VComparamSpecCollection left, VComparamSpecCollection right)
			: this(left, right, DiffResult.Unknown)
		{
		}
		/// <summary>
		/// Both sides are null and the result is Unknown, so the list gets capacity 0.
		/// </summary>
		private ComparamSpecCollectionDiff()
			: this(null, null, DiffResult.Unknown)
		{
		}
    }
}
