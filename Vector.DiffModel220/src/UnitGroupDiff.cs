/*
 * Records how two VUnitGroup elements compare. The category, the unit link collection and the Oid
 * are kept as sub-diffs in the inherited mProperties dictionary, keyed by property name. Left and
 * Right give the compared groups. Accept passes either the diff or one of the groups to a visitor.
 */
using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
	public class UnitGroupDiff : QualifiedDiff
	{
		public PrimitiveTypeDiff<VUnitGroup.VUnitGroupCategory> Category
		{
			// Like the other accessors, this yields null for a missing dictionary, a missing key
			// or a mismatched entry type.
			get { IDiffElement value = null; if (mProperties != null) { mProperties.TryGetValue("Category", out value); } return value as PrimitiveTypeDiff<VUnitGroup.VUnitGroupCategory>; }
			set { mProperties["Category"] = value; }
		}
		
		public UnitLinkCollectionDiff UnitLinkCollection
		{
			// The group's unit references are compared as one collection entry, not as separate
			// named properties.
			get { IDiffElement value = null; if (mProperties != null) { mProperties.TryGetValue("UnitLinkCollection", out value); } return value as UnitLinkCollectionDiff; }
			set { mProperties["UnitLinkCollection"] = value; }
		}
		
		public PrimitiveTypeDiff<string> Oid
		{
			get { IDiffElement value = null; if (mProperties != null) { mProperties.TryGetValue("Oid", out value); } return value as PrimitiveTypeDiff<string>; }
			set { mProperties["Oid"] = value; }
		}		
		
		public VUnitGroup Left
		{
			// Yields null when the base field is null or not a VUnitGroup.
			get { return mLeft as VUnitGroup; }
			set { mLeft = value; }
		}
		public VUnitGroup Right
		{
			get { return mRight as VUnitGroup; }
			set { mRight = value; }
		}
		
		public UnitGroupDiff(VUnitGroup left, VUnitGroup right, DiffResult result)
			: base(left, right, result)
		{
		}
		public UnitGroupDiff(VUnitGroup left, VUnitGroup right)
			: this(left, right, DiffResult.Unknown) { }
		private UnitGroupDiff() : this(null, null, DiffResult.Unknown) { }	
		
		public override void Accept(OdxDiffModelVisitor visitor)
		{
			visitor.VisitUnitGroup(this);
		}

		public override void Accept(VOdxElementVisitor visitor)
		{
			// Added selects Right. Any other result, Unknown included, selects Left.
			if (Result == DiffResult.Added)
			{
				visitor.VisitUnitGroup(Right);
			}
			else
			{
				visitor.VisitUnitGroup(Left);
			}
		}
	}
}
