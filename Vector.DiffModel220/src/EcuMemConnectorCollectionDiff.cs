/*
 * Wraps a comparison of two VEcuMemConnectorCollection sides. The base class keeps the sides and
 * the DiffResult, while this class adds a DiffList of item diffs under "EcuMemConnectorCollection"
 * in mProperties. The constructor sizes that list from whichever side has more items,
 * EcuMemConnector reads or swaps it, and the two Accept overloads choose what each visitor kind
 * receives.
 */
using System;
using System.Linq;
using Vector.ODXToolset.ODX220Model;
using System.Xml.Serialization;

namespace Vector.DiffModel220
{
	public class EcuMemConnectorCollectionDiff : OdxElementDiff, IDiffElement
	{
		#region Properties
		public DiffList<OdxElementDiff> EcuMemConnector
		{
			get 
			{
				if (mProperties != null) 
				{
					IDiffElement diffElement;
	
					// TryGetValue avoids an exception for a missing key; diffElement then stays
					// null and the getter returns null.
					mProperties.TryGetValue (@"EcuMemConnectorCollection", out diffElement);
	
					return diffElement as DiffList<OdxElementDiff>; 
				}

				return null;
			}
	        set { mProperties[@"EcuMemConnectorCollection"] = value; }
		}
		
		public new VEcuMemConnectorCollection Left
        {
            get { return mLeft as VEcuMemConnectorCollection; }
            set { mLeft = value; }
        }
		
		/// <summary>
		/// Hides the base Right with a typed view; the setter still writes the shared base field.
		/// </summary>
		public new VEcuMemConnectorCollection Right
        {
            get { return mRight as VEcuMemConnectorCollection; }
            set { mRight = value; }
        }
		#endregion

		public EcuMemConnectorCollectionDiff(VEcuMemConnectorCollection left, VEcuMemConnectorCollection right, DiffResult result) 
             : base (left, right, result)		
		{
			int size = 0;
			
			// A single non-null side sets the size on its own, e.g. a null left and a right with 6
			// items give 6.
			if (left != null)
			{
				if (right != null)
					size = Math.Max(left.Count(), right.Count());
				else
					size = left.Count();
			}
			else if (right != null)
				size = right.Count();
	
			mProperties[@"EcuMemConnectorCollection"] = new DiffList<OdxElementDiff>(size);
		}

		public override void Accept (OdxDiffModelVisitor visitor)
		{
			visitor.VisitEcuMemConnectorCollection (this);
		}
		
		public override void Accept (VOdxElementVisitor visitor)
		{
			// Result decides the side: Added gives Right, anything else gives Left.
			if (this.Result == DiffResult.Added)
				visitor.VisitEcuMemConnectorCollection (this.Right);
			else	
				visitor.VisitEcuMemConnectorCollection (this.Left);
		}

		//---------------------------------------------------------
		public EcuMemConnectorCollectionDiff(VEcuMemConnectorCollection left, VEcuMemConnectorCollection right) 
             : this(left, right, DiffResult.Unknown)		
		{
		}
	
		/// <summary>
		/// Parameterless form with null sides and an Unknown result, so the list gets size 0.
		/// </summary>
		EcuMemConnectorCollectionDiff() : this(null, null, DiffResult.Unknown) {}
	}
}
