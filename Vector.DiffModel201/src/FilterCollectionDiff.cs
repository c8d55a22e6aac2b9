/*
 * Compares two VFilterCollection instances and stores the per-filter diffs in a
 * DiffList<OdxElementDiff> kept under "FilterCollection" in the base class's property map. The
 * three-argument constructor sizes that list from the larger collection. The two-argument
 * constructor passes DiffResult.Unknown, and the private one builds a diff with no sides and a
 * zero-capacity list.
 */
using System;
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
	public class FilterCollectionDiff : OdxElementDiff
	{
		#region properties
		public DiffList<OdxElementDiff> Filter
		{
			get 
			{
				IDiffElement val = null;
                if (mProperties != null)
				    mProperties.TryGetValue("FilterCollection", out val);
				return val as DiffList<OdxElementDiff>;
			}
			set 
			{ 
				mProperties["FilterCollection"] = value;
			}
	     }
        #endregion

		#region overrides
		public VFilterCollection Left
		{
			get { return mLeft as VFilterCollection; }
			set { mLeft = value; }
		}

		public VFilterCollection Right
		{
			get { return mRight as VFilterCollection; }
			set { mRight = value; }
		}
		#endregion

		#region constructor
		public FilterCollectionDiff(VFilterCollection left, VFilterCollection right, DiffResult result)
			: base(left, right, result)
		{   
			#region compute capacity
			int cap = 0;
			// left.Count() runs only when left is non-null, and right.Count() only when right is
			// non-null, so either side may be omitted.
			if (left != null) 
			{
				if (right != null) 
				{
					cap = Math.Max(left.Count(), right.Count());
				}
				else 
				{
					cap = left.Count();
				}
			}
			else if (right != null) 
			{					
				cap = right.Count();
			}
			#endregion
			// create Filter
            mProperties["FilterCollection"] = new DiffList<OdxElementDiff>(cap);
		}
		#endregion

		/// <summary>
		/// Visits this diff node itself, whereas the overload below hands the visitor one of the
		/// model collections.
		/// </summary>
		public override void Accept(OdxDiffModelVisitor visitor) 
		{ 
			visitor.VisitFilterCollection(this); 
		}
    
		public override void Accept(Vector.ODXToolset.ODX201Model.VOdxElementVisitor visitor) 
		{
			if (Result == DiffResult.Added)
				visitor.VisitFilterCollection(Right);
			else
				visitor.VisitFilterCollection(Left);
		}
        
		#region constructors
		public FilterCollectionDiff(VFilterCollection left, VFilterCollection right) : this(left, right, DiffResult.Unknown) {}
		private FilterCollectionDiff() : this(null, null, DiffResult.Unknown) { }
		#endregion
	}
}
