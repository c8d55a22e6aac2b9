/*
 * Wraps the comparison of two VFlashClassCollection values: Left and Right expose them with their
 * concrete type, FlashClass exposes the child diff list, and Result decides which side a model
 * visitor sees. All state lives in inherited members. The list sits in the property map under
 * "FlashClassCollection", so the getter and setter depend on the same key the constructor writes.
 */
using System;
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
	public class FlashClassCollectionDiff : OdxElementDiff
	{
		#region properties
		public DiffList<OdxElementDiff> FlashClass
		{
			get 
			{
				IDiffElement val = null;
                if (mProperties != null)
				    mProperties.TryGetValue("FlashClassCollection", out val);
				return val as DiffList<OdxElementDiff>;
			}
			set 
			{ 
				mProperties["FlashClassCollection"] = value;
			}
	     }
        #endregion

		#region overrides
		public VFlashClassCollection Left
		{
			get { return mLeft as VFlashClassCollection; }
			set { mLeft = value; }
		}

		public VFlashClassCollection Right
		{
			get { return mRight as VFlashClassCollection; }
			set { mRight = value; }
		}
		#endregion

		#region constructor
		public FlashClassCollectionDiff(VFlashClassCollection left, VFlashClassCollection right, DiffResult result)
			: base(left, right, result)
		{   
			#region compute capacity
			int cap = 0;
			if (left != null) 
			{
				if (right != null) 
				{
					// For example, left 2 and right 7 create the list with capacity 7.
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
			// create FlashClass
            mProperties["FlashClassCollection"] = new DiffList<OdxElementDiff>(cap);
		}
		#endregion

		public override void Accept(OdxDiffModelVisitor visitor) 
		{ 
			visitor.VisitFlashClassCollection(this); 
		}
    
		public override void Accept(Vector.ODXToolset.ODX201Model.VOdxElementVisitor visitor) 
		{
			// A diff built with DiffResult.Unknown therefore hands the visitor Left.
			if (Result == DiffResult.Added)
				visitor.VisitFlashClassCollection(Right);
			else
				visitor.VisitFlashClassCollection(Left);
		}
        
		#region constructors
		public FlashClassCollectionDiff(VFlashClassCollection left, VFlashClassCollection right) : this(left, right, DiffResult.Unknown) {}
		private FlashClassCollectionDiff() : this(null, null, DiffResult.Unknown) { }
		#endregion
	}
}
