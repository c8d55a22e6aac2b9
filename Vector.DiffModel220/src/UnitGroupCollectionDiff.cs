/*
 * Holds the diff of two unit group collections, keeps the element diffs as a list under
 * "UnitGroupCollection" in the shared property map and dispatches to either kind of visitor.
 */
using System;
using Vector.ODXToolset.ODX220Model;
using Vector.ODXToolset;

namespace Vector.DiffModel220
{
	public class UnitGroupCollectionDiff : OdxElementDiff
	{
		/// <summary>
		/// The getter returns null when the map is null, the key is missing or the stored value is
		/// not a DiffList&lt;OdxElementDiff&gt;.
		/// </summary>
		public DiffList<OdxElementDiff> UnitGroup
		{
			set { mProperties["UnitGroupCollection"] = value; }
			get
			{
				IDiffElement child = null;
				if (mProperties != null)
					mProperties.TryGetValue("UnitGroupCollection", out child);
				return child as DiffList<OdxElementDiff>;
			}
		}

		public VUnitGroupCollection Left
		{
			set { mLeft = value; }
			get { return mLeft as VUnitGroupCollection; }
		}

		public VUnitGroupCollection Right
		{
			set { mRight = value; }
			get { return mRight as VUnitGroupCollection; }
		}


		/// <summary>
		/// The list count is the larger of the two sides, or the only non-null side's count.
		/// Example: 4 and 1 groups give 4, 6 and null give 6.
		/// </summary>
		public UnitGroupCollectionDiff(VUnitGroupCollection left,VUnitGroupCollection right,DiffResult result) : base(left, right, result)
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

			UnitGroup = new DiffList<OdxElementDiff>(maxCount);
		}

		public override void Accept(OdxDiffModelVisitor visitor)
		{
			visitor.VisitUnitGroupCollection(this);
		}

		/// <summary>
		/// Added visits Right; every other result, Unknown included, visits Left.
		/// </summary>
		public override void Accept(VOdxElementVisitor visitor)
		{
			if ( Result == DiffResult.Added )
				visitor.VisitUnitGroupCollection(Right);
			else
				visitor.VisitUnitGroupCollection(Left);
		}

		public UnitGroupCollectionDiff(VUnitGroupCollection left, VUnitGroupCollection right) : this(left, right, DiffResult.Unknown)
		{
		}

		/// <summary>
		/// Builds a diff with both sides null, result Unknown and a list created with a count of 0.
		/// </summary>
		private UnitGroupCollectionDiff() : this(null, null, DiffResult.Unknown)
		{
		}
	}
}
