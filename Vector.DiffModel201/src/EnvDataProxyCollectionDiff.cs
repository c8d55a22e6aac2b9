/*
 * Pairs a left and a right VEnvDataProxyCollection with a DiffResult and keeps one DiffList of
 * child diffs in the inherited property map under the key "EnvDataProxyCollection". The
 * constructor stores that list empty, sized to the larger side, and callers fill it later through
 * EnvDataProxy. The two Accept overloads let a visitor walk either this diff node or the
 * underlying model collection.
 */
using System;
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
	public class EnvDataProxyCollectionDiff : OdxElementDiff
	{
		#region properties
		public DiffList<IDiffElement> EnvDataProxy
		{
			get 
			{
				// Returns null when the map is null, when the key is absent, or when the stored
				// value is not a DiffList<IDiffElement>.
				IDiffElement val = null;
                if (mProperties != null)
				    mProperties.TryGetValue("EnvDataProxyCollection", out val);
				return val as DiffList<IDiffElement>;
			}
			set 
			{ 
				mProperties["EnvDataProxyCollection"] = value;
			}
	     }
        #endregion

		#region overrides
		public VEnvDataProxyCollection Left
		{
			get { return mLeft as VEnvDataProxyCollection; }
			set { mLeft = value; }
		}

		public VEnvDataProxyCollection Right
		{
			get { return mRight as VEnvDataProxyCollection; }
			set { mRight = value; }
		}
		#endregion

		#region constructor
		public EnvDataProxyCollectionDiff(VEnvDataProxyCollection left, VEnvDataProxyCollection right, DiffResult result)
			: base(left, right, result)
		{   
			#region compute capacity
			// The capacity is only a sizing hint: left 3 and right 5 give 5, a null left with
			// right 4 gives 4, and both null give 0.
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
			// create EnvDataProxy
            mProperties["EnvDataProxyCollection"] = new DiffList<IDiffElement>(cap);
		}
		#endregion

		public override void Accept(OdxDiffModelVisitor visitor) 
		{ 
			visitor.VisitEnvDataProxyCollection(this); 
		}
    
		public override void Accept(Vector.ODXToolset.ODX201Model.VOdxElementVisitor visitor) 
		{
			if (Result == DiffResult.Added)
				visitor.VisitEnvDataProxyCollection(Right);
			else
				visitor.VisitEnvDataProxyCollection(Left);
		}
        
		#region constructors
		public EnvDataProxyCollectionDiff(VEnvDataProxyCollection left, VEnvDataProxyCollection right) : this(left, right, DiffResult.Unknown) {}
		private EnvDataProxyCollectionDiff() : this(null, null, DiffResult.Unknown) { }
		#endregion
	}
}
