/*
 * Represents the comparison of two VComparamRefCollection values: the constructor presizes a
 * DiffList for child diffs and stores it in the inherited property map, and the ComparamRef
 * property reads it back under the same key. Accept sends a diff-model visitor to this node, or an
 * element-model visitor to Right or Left depending on Result.
 */
using System;
using System.Linq;
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    public class ComparamRefCollectionDiff : OdxElementDiff
	{
		public DiffList<OdxElementDiff> ComparamRef
		{
			get
			{
				IDiffElement result = null;
				if (mProperties != null)
				{
					mProperties.TryGetValue("ComparamRefCollection", out result);
				}
				return result as DiffList<OdxElementDiff>;
			}
			set
			{
				mProperties["ComparamRefCollection"] = value;
			}
		}
		public new VComparamRefCollection Left
		{
			get { return mLeft as VComparamRefCollection; }
			set { mLeft = value; }
		}
		public new VComparamRefCollection Right
		{
			get { return mRight as VComparamRefCollection; }
			set { mRight = value; }
		}
		public ComparamRefCollectionDiff(VComparamRefCollection left, VComparamRefCollection right, DiffResult result)
			: base(left,right,result)
		{
			int capacity = 0;
			if(left != null)
			{
				if (right != null)
				{
					// Count() is the LINQ extension, so each side is enumerated in full unless it
					// implements ICollection.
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
			mProperties["ComparamRefCollection"] = new DiffList<OdxElementDiff>(capacity);
		}

		public override void Accept(OdxDiffModelVisitor visitor)
		{
			// Double dispatch: the visitor's overload for this diff type does the actual work.
			visitor.VisitComparamRefCollection(this);
		}
		public override void Accept(VOdxElementVisitor visitor)
		{
			if (Result == DiffResult.Added)
				visitor.VisitComparamRefCollection(Right);
			else
				visitor.VisitComparamRefCollection(Left);
		}
		public ComparamRefCollectionDiff(VComparamRefCollection left, VComparamRefCollection right)
			: this(left, right, DiffResult.Unknown)
		{
		}
		private ComparamRefCollectionDiff()
			: this(null, null, DiffResult.Unknown)
		{
		}
    }
}
