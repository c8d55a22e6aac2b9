/*
 * Records how two VExpectedIdentCollection instances compare, exposing them as Left and Right and
 * keeping a DiffList<OdxElementDiff> of per-item diffs under "ExpectedIdentCollection" in the
 * inherited property map. The constructor is what inserts the empty list that ExpectedIdent reads.
 * Visitors then reach either the diff itself or one of the compared collections.
 */
using System;
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
	public class ExpectedIdentCollectionDiff : OdxElementDiff
	{
		#region properties
		public DiffList<OdxElementDiff> ExpectedIdent
		{
			get 
			{
				IDiffElement val = null;
                if (mProperties != null)
				    mProperties.TryGetValue("ExpectedIdentCollection", out val);
				return val as DiffList<OdxElementDiff>;
			}
			set 
			{ 
				mProperties["ExpectedIdentCollection"] = value;
			}
	     }
        #endregion

		#region overrides
		public VExpectedIdentCollection Left
		{
			// The as cast returns null when the inherited field holds an object of another type.
			get { return mLeft as VExpectedIdentCollection; }
			set { mLeft = value; }
		}

		public VExpectedIdentCollection Right
		{
			get { return mRight as VExpectedIdentCollection; }
			set { mRight = value; }
		}
		#endregion

		#region constructor
		public ExpectedIdentCollectionDiff(VExpectedIdentCollection left, VExpectedIdentCollection right, DiffResult result)
			: base(left, right, result)
		{   
			#region compute capacity
			int cap = 0;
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
			// create ExpectedIdent
            mProperties["ExpectedIdentCollection"] = new DiffList<OdxElementDiff>(cap);
		}
		#endregion

		public override void Accept(OdxDiffModelVisitor visitor) 
		{ 
			visitor.VisitExpectedIdentCollection(this); 
		}
    
		public override void Accept(Vector.ODXToolset.ODX201Model.VOdxElementVisitor visitor) 
		{
			// An Added result visits Right, and every other DiffResult value visits Left, which is
			// null when only a right-hand collection was passed in.
			if (Result == DiffResult.Added)
				visitor.VisitExpectedIdentCollection(Right);
			else
				visitor.VisitExpectedIdentCollection(Left);
		}
        
		#region constructors
		public ExpectedIdentCollectionDiff(VExpectedIdentCollection left, VExpectedIdentCollection right) : this(left, right, DiffResult.Unknown) {}
		private ExpectedIdentCollectionDiff() : this(null, null, DiffResult.Unknown) { }
		#endregion
	}
}
