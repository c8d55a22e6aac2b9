/*
 * Holds the diff of two unsigned-integer collections, keeps the element diffs as a list in the
 * shared property map and dispatches to either kind of visitor. As a choice between all values and
 * DTC values, it always presents itself as DTC values.
 */
using System;
using Vector.ODXToolset.ODX220Model;
using Vector.ODXToolset;

namespace Vector.DiffModel220
{
	public class UIntCollectionDiff : OdxElementDiff, IAllValueDtcValuesChoiceDiff
	{
		/// <summary>
		/// The getter returns null when the map is null, the key is absent or the stored value is
		/// another type.
		/// </summary>
		public DiffList<PrimitiveTypeDiff<UInt32>> UInt
		{
			set { mProperties["UIntCollection"] = value; }
			get
			{
				IDiffElement child = null;
				if (mProperties != null)
					mProperties.TryGetValue("UIntCollection", out child);
				return child as DiffList<PrimitiveTypeDiff<UInt32>>;
			}
		}

		public VUIntCollection Left
		{
			set { mLeft = value; }
			get { return mLeft as VUIntCollection; }
		}

		public VUIntCollection Right
		{
			set { mRight = value; }
			get { return mRight as VUIntCollection; }
		}


		/// <summary>
		/// The list is created with the larger side's count, or with the only side's count if one
		/// side is null. Example: 3 and 5 items give 5; null and 4 give 4; both null give 0.
		/// </summary>
		public UIntCollectionDiff(VUIntCollection left, VUIntCollection right, DiffResult result) : base(left, right, result)
		{
			int maxCount = 0;

			if ( left != null ) {
				if ( right != null ) {
					maxCount = Math.Max(left.Count(), right.Count());
				}
				else {
					maxCount = left.Count();
				}
			}
			else {
				if ( right != null ) {
					maxCount = right.Count();
				}
			}

			UInt = new DiffList<PrimitiveTypeDiff<uint>>(maxCount);
		}

		public override void Accept(OdxDiffModelVisitor visitor)
		{
			visitor.VisitUIntCollection(this);
		}

		/// <summary>
		/// Added visits Right; every other result, Deleted and Unknown included, visits Left.
		/// </summary>
		public override void Accept(VOdxElementVisitor visitor)
		{
			if ( Result == DiffResult.Added )
				visitor.VisitUIntCollection(Right);
			else
				visitor.VisitUIntCollection(Left);
		}

		public UIntCollectionDiff(VUIntCollection left, VUIntCollection right) : this(left, right, DiffResult.Unknown)
		{
		}

		private UIntCollectionDiff() : this(null, null, DiffResult.Unknown)
		{
		}

		/// <summary>
		/// The choice answers are fixed: never all values, always DTC values, with this object as
		/// the value.
		/// </summary>
		public bool IsAllValue()
		{return false;}

		public AllValueDiff GetAsAllValue()
		{ return null; }

		public bool IsDtcValues()
		{
			return true;
		}

		public UIntCollectionDiff GetAsDtcValues()
		{
			return this;
		}
	}
}
