/*
 * Diff node for an end-of-PDU field, extending the field diff with sub-diffs for the maximum and
 * minimum item counts, both compared as unsigned 32-bit values. The compared elements and result
 * are passed to the base class; this class adds only typed accessors and visitor dispatch.
 */
using System;
using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
	public class EndOfPduFieldDiff : FieldDiff, IDiffElement
	{
		public PrimitiveTypeDiff<UInt32> MaxNumberOfItems { get { IDiffElement element=null; if (mProperties!=null) { mProperties.TryGetValue("MaxNumberOfItems", out element); } return element as PrimitiveTypeDiff<UInt32>; } set { mProperties["MaxNumberOfItems"]=value; } }
		public PrimitiveTypeDiff<UInt32> MinNumberOfItems { get { IDiffElement element=null; if (mProperties!=null) { mProperties.TryGetValue("MinNumberOfItems", out element); } return element as PrimitiveTypeDiff<UInt32>; } set { mProperties["MinNumberOfItems"]=value; } }


		public VEndOfPduField Left { get { return mLeft as VEndOfPduField; } set { mLeft=value; } }
		public VEndOfPduField Right { get { return mRight as VEndOfPduField; } set { mRight=value; } }
        public EndOfPduFieldDiff(VEndOfPduField left, VEndOfPduField right, DiffResult result)
			: base(left, right, result)
		{
		}
		/// <summary>
		/// Leaves the result as Unknown; while it stays Unknown, the element-visitor Accept visits
		/// Left.
		/// </summary>
		public EndOfPduFieldDiff(VEndOfPduField left, VEndOfPduField right)
			: this(left, right, DiffResult.Unknown)
		{
		}

		private EndOfPduFieldDiff()
			: this(null, null, DiffResult.Unknown)
		{
		}


		public override void Accept(OdxDiffModelVisitor visitor)
		{
			visitor.VisitEndOfPduField(this);
		}
		public override void Accept(VOdxElementVisitor visitor)
		{
			if (Result==DiffResult.Added)
			{
				visitor.VisitEndOfPduField(Right);
			}
			else
			{
				visitor.VisitEndOfPduField(Left);
			}
		}
	}
}
