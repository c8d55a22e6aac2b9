/*
 * Records how two VCompanyDocInfoCollection values differ, with the child diffs held in one
 * DiffList stored in the inherited property map under a fixed key. Construction presizes that list
 * from the larger input, Left and Right recast the base fields, and each Accept overload routes a
 * visitor either to this diff or to one of the compared collections.
 */
using System;
using System.Linq;
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    public class CompanyDocInfoCollectionDiff : OdxElementDiff
	{
		public DiffList<OdxElementDiff> CompanyDocInfo
		{
			get
			{
				// Null comes back when the map is missing, the key is absent, or the stored entry
				// is not a DiffList of OdxElementDiff.
				IDiffElement result = null;
				if (mProperties != null)
				{
					mProperties.TryGetValue("CompanyDocInfoCollection", out result);
				}
				return result as DiffList<OdxElementDiff>;
			}
			set
			{
				mProperties["CompanyDocInfoCollection"] = value;
			}
		}
		public new VCompanyDocInfoCollection Left
		{
			get { return mLeft as VCompanyDocInfoCollection; }
			set { mLeft = value; }
		}
		public new VCompanyDocInfoCollection Right
		{
			get { return mRight as VCompanyDocInfoCollection; }
			set { mRight = value; }
		}
		public CompanyDocInfoCollectionDiff(VCompanyDocInfoCollection left, VCompanyDocInfoCollection right, DiffResult result)
			: base(left,right,result)
		{
			int capacity = 0;
			if(left != null)
			{
				if (right != null)
				{
					// The counts only presize the list, which still starts empty: 3 items on the
					// left and 5 on the right give capacity 5.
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
			mProperties["CompanyDocInfoCollection"] = new DiffList<OdxElementDiff>(capacity);
		}

		public override void Accept(OdxDiffModelVisitor visitor)
		{
			visitor.VisitCompanyDocInfoCollection(this);
		}
		public override void Accept(VOdxElementVisitor visitor)
		{
			if (Result == DiffResult.Added)
				visitor.VisitCompanyDocInfoCollection(Right);
			else
				visitor.VisitCompanyDocInfoCollection(Left);
		}
		public CompanyDocInfoCollectionDiff(VCompanyDocInfoCollection left, VCompanyDocInfoCollection right)
			: this(left, right, DiffResult.Unknown)
		{
		}
		private CompanyDocInfoCollectionDiff()
			: this(null, null, DiffResult.Unknown)
		{
		}
    }
}
