/*
 * Holds the diff of two unit collections, keeps the element diffs as a list under "UnitCollection"
 * in the shared property map and dispatches to either kind of visitor.
 */
using System;
using Vector.ODXToolset.ODX220Model;
using Vector.ODXToolset;

namespace Vector.DiffModel220
{
	public class UnitCollectionDiff : OdxElementDiff
	{
		/// <summary>
		/// The getter returns null when the map is null, the key is missing or the stored value is
		/// not a DiffList&lt;OdxElementDiff&gt;.
		/// </summary>
		public DiffList<OdxElementDiff> Unit
		{
			set { mProperties["UnitCollection"] = value; }
			get
			{
				IDiffElement child = null;
				if (mProperties != null)
					mProperties.TryGetValue("UnitCollection", out child);
				return child as DiffList<OdxElementDiff>;
			}
		}

		public VUnitCollection Left
		{
			set { mLeft = value; }
			get { return mLeft as VUnitCollection; }
		}

		public VUnitCollection Right
		{
			set { mRight = value; }
			get { return mRight as VUnitCollection; }
		}


		/// <summary>
		/// Example of the count passed to the list: 2 and 7 units give 7, null and 3 give 3, and
		/// both null give 0.
		/// </summary>
		public UnitCollectionDiff(VUnitCollection left, VUnitCollection right, DiffResult result) : base(left, right, result)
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

			Unit = new DiffList<OdxElementDiff>(maxCount);
		}
		public override void Accept(OdxDiffModelVisitor visitor)
		{
			visitor.VisitUnitCollection(this);
		}

		/// <summary>
		/// Added visits Right; every other result visits Left.
		/// </summary>
		public override void Accept(VOdxElementVisitor visitor)
		{
			if ( Result == DiffResult.Added )
				visitor.VisitUnitCollection(Right);
			else
				visitor.VisitUnitCollection(Left);
		}

		public UnitCollectionDiff(VUnitCollection left, VUnitCollection right) : this(left, right, DiffResult.Unknown)
		{
		}

		private UnitCollectionDiff() : this(null, null, DiffResult.Unknown)
		{
		}
	}
}
