/*
 * Pairs a left and a right VDynIdDefModeInfoCollection with a DiffResult and keeps a list of
 * per-item diffs under the "DynIdDefModeInfoCollection" key of the inherited mProperties map. The
 * constructor sizes that list from the larger side. DynIdDefModeInfo reads and replaces the list
 * under that same key, and the two Accept overloads hand either this diff or one of its sides to a
 * visitor.
 */
using System;
using System.Linq;
using Vector.ODXToolset.ODX220Model;
using System.Xml.Serialization;

namespace Vector.DiffModel220
{
	public class DynIdDefModeInfoCollectionDiff : OdxElementDiff, IDiffElement
	{
		#region Properties
		public DiffList<OdxElementDiff> DynIdDefModeInfo
		{
			get 
			{
				if (mProperties != null) 
				{
					IDiffElement diffElement;
	
					// A missing key and a value of another type both end as null, since
					// TryGetValue leaves diffElement null and the as-cast does not throw.
					mProperties.TryGetValue (@"DynIdDefModeInfoCollection", out diffElement);
	
					return diffElement as DiffList<OdxElementDiff>; 
				}

				return null;
			}
	        set { mProperties[@"DynIdDefModeInfoCollection"] = value; }
		}
		
		public new VDynIdDefModeInfoCollection Left
        {
            get { return mLeft as VDynIdDefModeInfoCollection; }
            set { mLeft = value; }
        }
		
		public new VDynIdDefModeInfoCollection Right
        {
            get { return mRight as VDynIdDefModeInfoCollection; }
            set { mRight = value; }
        }
		#endregion

		public DynIdDefModeInfoCollectionDiff(VDynIdDefModeInfoCollection left, VDynIdDefModeInfoCollection right, DiffResult result) 
             : base (left, right, result)		
		{
			// Size is the longer side's count: 3 items on the left and 5 on the right give 5, and
			// with both sides null it stays 0.
			int size = 0;
			
			if (left != null)
			{
				if (right != null)
					size = Math.Max(left.Count(), right.Count());
				else
					size = left.Count();
			}
			else if (right != null)
				size = right.Count();
	
			mProperties[@"DynIdDefModeInfoCollection"] = new DiffList<OdxElementDiff>(size);
		}

		public override void Accept (OdxDiffModelVisitor visitor)
		{
			visitor.VisitDynIdDefModeInfoCollection (this);
		}
		
		public override void Accept (VOdxElementVisitor visitor)
		{
			// Only an Added diff visits Right; every other result visits Left.
			if (this.Result == DiffResult.Added)
				visitor.VisitDynIdDefModeInfoCollection (this.Right);
			else	
				visitor.VisitDynIdDefModeInfoCollection (this.Left);
		}

		//---------------------------------------------------------
		public DynIdDefModeInfoCollectionDiff(VDynIdDefModeInfoCollection left, VDynIdDefModeInfoCollection right) 
             : this(left, right, DiffResult.Unknown)		
		{
		}
	
		DynIdDefModeInfoCollectionDiff() : this(null, null, DiffResult.Unknown) {}
	}
}
