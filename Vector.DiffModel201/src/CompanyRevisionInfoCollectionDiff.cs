/*
 * Captures the difference between two VCompanyRevisionInfoCollection values. Child diffs live in a
 * DiffList kept in the base property map under one key, which the constructor creates and the
 * CompanyRevisionInfo property reads and replaces. A visitor of the diff model sees this object,
 * while a visitor of the element model is handed one of the compared collections.
 */
using System;
using System.Linq;
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    public class CompanyRevisionInfoCollectionDiff : OdxElementDiff
	{
		public DiffList<OdxElementDiff> CompanyRevisionInfo
		{
			get
			{
				IDiffElement result = null;
				if (mProperties != null)
				{
					mProperties.TryGetValue("CompanyRevisionInfoCollection", out result);
				}
				return result as DiffList<OdxElementDiff>;
			}
			set
			{
				// The key must match the one the getter reads and the constructor fills, or the
				// list would be stored where no reader finds it.
				mProperties["CompanyRevisionInfoCollection"] = value;
			}
		}
		public new VCompanyRevisionInfoCollection Left
		{
			get { return mLeft as VCompanyRevisionInfoCollection; }
			set { mLeft = value; }
		}
		public new VCompanyRevisionInfoCollection Right
		{
			get { return mRight as VCompanyRevisionInfoCollection; }
			set { mRight = value; }
		}
		public CompanyRevisionInfoCollectionDiff(VCompanyRevisionInfoCollection left, VCompanyRevisionInfoCollection right, DiffResult result)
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
			mProperties["CompanyRevisionInfoCollection"] = new DiffList<OdxElementDiff>(capacity);
		}

		public override void Accept(OdxDiffModelVisitor visitor)
		{
			visitor.VisitCompanyRevisionInfoCollection(this);
		}
		public override void Accept(VOdxElementVisitor visitor)
		{
			// An Added result is visited through Right; every other result, Unknown included, goes
			// to Left, which can be null.
			if (Result == DiffResult.Added)
				visitor.VisitCompanyRevisionInfoCollection(Right);
			else
				visitor.VisitCompanyRevisionInfoCollection(Left);
		}
		public CompanyRevisionInfoCollectionDiff(VCompanyRevisionInfoCollection left, VCompanyRevisionInfoCollection right)
			: this(left, right, DiffResult.Unknown)
		{
		}
		private CompanyRevisionInfoCollectionDiff()
			: this(null, null, DiffResult.Unknown)
		{
		}
    }
}
