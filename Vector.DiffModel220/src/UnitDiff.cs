/*
 * Records how two VUnit elements compare. Each compared property's sub-diff is kept in the
 * inherited mProperties dictionary under that property's own name, and the typed accessors read
 * and write those entries. Left and Right expose the two compared units. The two Accept overloads
 * send either this diff or one of the units to a visitor.
 */
using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
	public class UnitDiff : QualifiedDiff
	{
		public PrimitiveTypeDiff<string> DisplayName
		{
			// Yields null when the dictionary is absent, the key is missing or the stored entry
			// has another type, so callers must null-check every accessor's result.
			get { IDiffElement value = null; if (mProperties != null) { mProperties.TryGetValue("DisplayName", out value); } return value as PrimitiveTypeDiff<string>; }
			// Assigning overwrites any entry already stored under the same key rather than adding
			// a second one.
			set { mProperties["DisplayName"] = value; }
		}
		
		public PrimitiveTypeDiff<double> FactorSiToUnit
		{
			get { IDiffElement value = null; if (mProperties != null) { mProperties.TryGetValue("FactorSiToUnit", out value); } return value as PrimitiveTypeDiff<double>; }
			set { mProperties["FactorSiToUnit"] = value; }
		}
		
		public PrimitiveTypeDiff<double> OffsetSiToUnit
		{
			get { IDiffElement value = null; if (mProperties != null) { mProperties.TryGetValue("OffsetSiToUnit", out value); } return value as PrimitiveTypeDiff<double>; }
			set { mProperties["OffsetSiToUnit"] = value; }
		}
		
		public PhysicalDimensionLinkDiff PhysicalDimensionRef
		{
			get { IDiffElement value = null; if (mProperties != null) { mProperties.TryGetValue("PhysicalDimensionRef", out value); } return value as PhysicalDimensionLinkDiff; }
			set { mProperties["PhysicalDimensionRef"] = value; }
		}
		
		public PrimitiveTypeDiff<string> Id
		{
			get { IDiffElement value = null; if (mProperties != null) { mProperties.TryGetValue("Id", out value); } return value as PrimitiveTypeDiff<string>; }
			set { mProperties["Id"] = value; }
		}
		
		public PrimitiveTypeDiff<string> Oid
		{
			get { IDiffElement value = null; if (mProperties != null) { mProperties.TryGetValue("Oid", out value); } return value as PrimitiveTypeDiff<string>; }
			set { mProperties["Oid"] = value; }
		}
		
		public VUnit Left
		{
			// Yields null when the base field is null or holds something other than a VUnit.
			get { return mLeft as VUnit; }
			set { mLeft = value; }
		}
		public VUnit Right
		{
			get { return mRight as VUnit; }
			set { mRight = value; }
		}
		
		public UnitDiff(VUnit left, VUnit right, DiffResult result)
			: base(left, right, result)
		{
		}
		/// <summary>
		/// Starts the diff with DiffResult.Unknown.
		/// </summary>
		public UnitDiff(VUnit left, VUnit right)
			: this(left, right, DiffResult.Unknown) { }
		private UnitDiff() : this(null, null, DiffResult.Unknown) {}
		
		public override void Accept(OdxDiffModelVisitor visitor)
		{
			visitor.VisitUnit(this);
		}

		public override void Accept(VOdxElementVisitor visitor)
		{
			// Only Added visits Right. Every other result, Unknown included, visits Left, so Left
			// is what the visitor receives in those cases.
			if (Result == DiffResult.Added)
			{
				visitor.VisitUnit(Right);
			}
			else
			{
				visitor.VisitUnit(Left);
			}
		}
	}
}
