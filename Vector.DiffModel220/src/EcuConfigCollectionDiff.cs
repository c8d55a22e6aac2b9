/*
 * Compares two VEcuConfigCollection sides, which are stored in the base fields and exposed through
 * typed Left and Right properties. Per-item diffs go into a DiffList<OdxElementDiff> kept in
 * mProperties under "EcuConfigCollection". That list is created in the constructor, read and
 * replaced through EcuConfig, and the Accept overloads dispatch to the visitors.
 */
using System;
using System.Linq;
using Vector.ODXToolset.ODX220Model;
using System.Xml.Serialization;

namespace Vector.DiffModel220
{
	public class EcuConfigCollectionDiff : OdxElementDiff, IDiffElement
	{
		#region Properties
		public DiffList<OdxElementDiff> EcuConfig
		{
			get 
			{
				if (mProperties != null) 
				{
					IDiffElement diffElement;
	
					mProperties.TryGetValue (@"EcuConfigCollection", out diffElement);
	
					return diffElement as DiffList<OdxElementDiff>; 
				}

				return null;
			}
	        // Writes to the same key that the getter and the constructor use, so it replaces the
	        // list made at construction.
	        set { mProperties[@"EcuConfigCollection"] = value; }
		}
		
		public new VEcuConfigCollection Left
        {
            // The as-cast yields null when the base field holds anything other than a
            // VEcuConfigCollection.
            get { return mLeft as VEcuConfigCollection; }
            set { mLeft = value; }
        }
		
		public new VEcuConfigCollection Right
        {
            get { return mRight as VEcuConfigCollection; }
            set { mRight = value; }
        }
		#endregion

		public EcuConfigCollectionDiff(VEcuConfigCollection left, VEcuConfigCollection right, DiffResult result) 
             : base (left, right, result)		
		{
			int size = 0;
			
			// Count() is the LINQ extension here, so sizing the list may enumerate each side once.
			if (left != null)
			{
				if (right != null)
					size = Math.Max(left.Count(), right.Count());
				else
					size = left.Count();
			}
			else if (right != null)
				size = right.Count();
	
			mProperties[@"EcuConfigCollection"] = new DiffList<OdxElementDiff>(size);
		}

		public override void Accept (OdxDiffModelVisitor visitor)
		{
			visitor.VisitEcuConfigCollection (this);
		}
		
		public override void Accept (VOdxElementVisitor visitor)
		{
			if (this.Result == DiffResult.Added)
				visitor.VisitEcuConfigCollection (this.Right);
			else	
				visitor.VisitEcuConfigCollection (this.Left);
		}

		//---------------------------------------------------------
		public EcuConfigCollectionDiff(VEcuConfigCollection left, VEcuConfigCollection right) 
             : this(left, right, DiffResult.Unknown)		
		{
		}
	
		/// <summary>
		/// Private parameterless form: both sides are null, so the list starts at size 0 and the
		/// result is Unknown.
		/// </summary>
		EcuConfigCollectionDiff() : this(null, null, DiffResult.Unknown) {}
	}
}
