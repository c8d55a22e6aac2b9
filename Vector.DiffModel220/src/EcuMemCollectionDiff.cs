/*
 * Records how two VEcuMemCollection values compare. The constructor forwards both sides and the
 * result to OdxElementDiff, then stores a DiffList sized to the larger side under
 * "EcuMemCollection" in mProperties. EcuMem exposes that list, and the Accept overloads let both
 * visitor kinds walk the diff or one of its sides.
 */
using System;
using System.Linq;
using Vector.ODXToolset.ODX220Model;
using System.Xml.Serialization;

namespace Vector.DiffModel220
{
	public class EcuMemCollectionDiff : OdxElementDiff, IDiffElement
	{
		#region Properties
		/// <summary>
		/// Getter and setter share the "EcuMemCollection" key with the constructor; a different key
		/// would make the getter return null.
		/// </summary>
		public DiffList<OdxElementDiff> EcuMem
		{
			get 
			{
				if (mProperties != null) 
				{
					IDiffElement diffElement;
	
					mProperties.TryGetValue (@"EcuMemCollection", out diffElement);
	
					return diffElement as DiffList<OdxElementDiff>; 
				}

				return null;
			}
	        set { mProperties[@"EcuMemCollection"] = value; }
		}
		
		public new VEcuMemCollection Left
        {
            get { return mLeft as VEcuMemCollection; }
            set { mLeft = value; }
        }
		
		public new VEcuMemCollection Right
        {
            get { return mRight as VEcuMemCollection; }
            set { mRight = value; }
        }
		#endregion

		/// <summary>
		/// The result is passed on unchanged to the base class; this class only adds the sized diff
		/// list.
		/// </summary>
		public EcuMemCollectionDiff(VEcuMemCollection left, VEcuMemCollection right, DiffResult result) 
             : base (left, right, result)		
		{
			int size = 0;
			
			if (left != null)
			{
				// With both sides present the larger count wins, e.g. 4 and 2 give 4.
				if (right != null)
					size = Math.Max(left.Count(), right.Count());
				else
					size = left.Count();
			}
			else if (right != null)
				size = right.Count();
	
			mProperties[@"EcuMemCollection"] = new DiffList<OdxElementDiff>(size);
		}

		public override void Accept (OdxDiffModelVisitor visitor)
		{
			visitor.VisitEcuMemCollection (this);
		}
		
		public override void Accept (VOdxElementVisitor visitor)
		{
			// Added selects Right, and any other result selects Left.
			if (this.Result == DiffResult.Added)
				visitor.VisitEcuMemCollection (this.Right);
			else	
				visitor.VisitEcuMemCollection (this.Left);
		}

		//---------------------------------------------------------
		public EcuMemCollectionDiff(VEcuMemCollection left, VEcuMemCollection right) 
             : this(left, right, DiffResult.Unknown)		
		{
		}
	
		/// <summary>
		/// Chains to the main constructor with null sides, giving an empty-sized list.
		/// </summary>
		EcuMemCollectionDiff() : this(null, null, DiffResult.Unknown) {}
	}
}
