/*
 * Holds the diff of two VEcuGroupCollection sides together with a DiffResult. The item diffs live
 * in a DiffList stored in mProperties under "EcuGroupCollection", and EcuGroup gives typed access
 * to it. Visitors reach either this diff object or one chosen side through the two Accept
 * overloads.
 */
using System;
using System.Linq;
using Vector.ODXToolset.ODX220Model;
using System.Xml.Serialization;

namespace Vector.DiffModel220
{
	public class EcuGroupCollectionDiff : OdxElementDiff, IDiffElement
	{
		#region Properties
		public DiffList<OdxElementDiff> EcuGroup
		{
			get 
			{
				// Without a property map, the getter returns null instead of throwing.
				if (mProperties != null) 
				{
					IDiffElement diffElement;
	
					mProperties.TryGetValue (@"EcuGroupCollection", out diffElement);
	
					return diffElement as DiffList<OdxElementDiff>; 
				}

				return null;
			}
	        set { mProperties[@"EcuGroupCollection"] = value; }
		}
		
		public new VEcuGroupCollection Left
        {
            get { return mLeft as VEcuGroupCollection; }
            set { mLeft = value; }
        }
		
		public new VEcuGroupCollection Right
        {
            get { return mRight as VEcuGroupCollection; }
            set { mRight = value; }
        }
		#endregion

		public EcuGroupCollectionDiff(VEcuGroupCollection left, VEcuGroupCollection right, DiffResult result) 
             : base (left, right, result)		
		{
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
	
			// The list is stored before any item diffs exist, so EcuGroup is non-null right after
			// construction.
			mProperties[@"EcuGroupCollection"] = new DiffList<OdxElementDiff>(size);
		}

		/// <summary>
		/// Passes this diff object itself, unlike the overload below, which passes one plain ODX
		/// side.
		/// </summary>
		public override void Accept (OdxDiffModelVisitor visitor)
		{
			visitor.VisitEcuGroupCollection (this);
		}
		
		public override void Accept (VOdxElementVisitor visitor)
		{
			// Right is chosen for Added; Left is chosen for every other result, including the
			// Unknown set by the two-argument constructor.
			if (this.Result == DiffResult.Added)
				visitor.VisitEcuGroupCollection (this.Right);
			else	
				visitor.VisitEcuGroupCollection (this.Left);
		}

		//---------------------------------------------------------
		public EcuGroupCollectionDiff(VEcuGroupCollection left, VEcuGroupCollection right) 
             : this(left, right, DiffResult.Unknown)		
		{
		}
	
		EcuGroupCollectionDiff() : this(null, null, DiffResult.Unknown) {}
	}
}
