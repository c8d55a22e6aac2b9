/*
 * Models the difference between two VFlashClassLinkCollection objects. The constructor forwards
 * both sides and the result to OdxElementDiff, then seeds the property map with an empty
 * DiffList<OdxElementDiff> under "FlashClassLinkCollection", which FlashClassLink reads and
 * replaces. Left and Right give the inherited untyped fields their concrete type, and the Accept
 * overloads dispatch to the visitor's flash class link collection method.
 */
using System;
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
	public class FlashClassLinkCollectionDiff : OdxElementDiff
	{
		#region properties
		public DiffList<OdxElementDiff> FlashClassLink
		{
			get 
			{
				IDiffElement val = null;
                if (mProperties != null)
				    mProperties.TryGetValue("FlashClassLinkCollection", out val);
				// A missing entry and an entry of a different list type both come back as null, so
				// callers cannot tell the two cases apart.
				return val as DiffList<OdxElementDiff>;
			}
			set 
			{ 
				mProperties["FlashClassLinkCollection"] = value;
			}
	     }
        #endregion

		#region overrides
		public VFlashClassLinkCollection Left
		{
			get { return mLeft as VFlashClassLinkCollection; }
			set { mLeft = value; }
		}

		public VFlashClassLinkCollection Right
		{
			get { return mRight as VFlashClassLinkCollection; }
			set { mRight = value; }
		}
		#endregion

		#region constructor
		public FlashClassLinkCollectionDiff(VFlashClassLinkCollection left, VFlashClassLinkCollection right, DiffResult result)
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
				// Only the right side exists here, so a right collection with 4 items gives
				// capacity 4.
				cap = right.Count();
			}
			#endregion
			// create FlashClassLink
            mProperties["FlashClassLinkCollection"] = new DiffList<OdxElementDiff>(cap);
		}
		#endregion

		public override void Accept(OdxDiffModelVisitor visitor) 
		{ 
			visitor.VisitFlashClassLinkCollection(this); 
		}
    
		public override void Accept(Vector.ODXToolset.ODX201Model.VOdxElementVisitor visitor) 
		{
			if (Result == DiffResult.Added)
				visitor.VisitFlashClassLinkCollection(Right);
			else
				visitor.VisitFlashClassLinkCollection(Left);
		}
        
		#region constructors
		public FlashClassLinkCollectionDiff(VFlashClassLinkCollection left, VFlashClassLinkCollection right) : this(left, right, DiffResult.Unknown) {}
		/// <summary>
		/// Produces a diff with null sides, an Unknown result and an empty list of capacity 0.
		/// </summary>
		private FlashClassLinkCollectionDiff() : this(null, null, DiffResult.Unknown) { }
		#endregion
	}
}
