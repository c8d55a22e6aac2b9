/*
 * Holds the comparison of one SD node of a special-data tree. Its BaseMember, Ti and Si
 * differences live in the inherited mProperties map, and the compared VSd elements live in mLeft
 * and mRight. As one branch of the SD/SDG choice, it answers the type queries so callers can tell
 * it from an SdgDiff without casting.
 */
using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
	/// <summary>
	/// Diff for ODX element Sd, which is a node in an SDG structure
	/// </summary>
	public class SdDiff : OdxElementDiff, ISdgSdChoiceDiff, IDiffElement
	{
		/// <summary>
		/// Returns null if the map is unset, the key is absent, or the stored entry is not a
		/// PrimitiveTypeDiff&lt;string&gt;.
		/// </summary>
		public PrimitiveTypeDiff<string> BaseMember { get { IDiffElement lDiff = null; if (mProperties != null) { mProperties.TryGetValue("BaseMember", out lDiff); } return lDiff as PrimitiveTypeDiff<string>; }
																  set { mProperties["BaseMember"] = value; } }

		public PrimitiveTypeDiff<string> Ti { get { IDiffElement lDiff = null; if (mProperties != null) { mProperties.TryGetValue("Ti", out lDiff); } return lDiff as PrimitiveTypeDiff<string>; }
																  set { mProperties["Ti"] = value; } }

		public PrimitiveTypeDiff<string> Si { get { IDiffElement lDiff = null; if (mProperties != null) { mProperties.TryGetValue("Si", out lDiff); } return lDiff as PrimitiveTypeDiff<string>; }
																  set { mProperties["Si"] = value; } }

		public VSd Left
		{
			get { return mLeft as VSd; }
			set { mLeft = value; }
		}

		public VSd Right
		{
			get { return mRight as VSd; }
			set { mRight = value; }
		}

		public SdDiff(VSd left, VSd right, DiffResult result) : base(left, right, result) { }
		public SdDiff(VSd left, VSd right) : this(left, right, DiffResult.Unknown) { }

		private SdDiff() : this(null, null, DiffResult.Unknown) { }

		public override void Accept(OdxDiffModelVisitor visitor)
		{
			visitor.VisitSd(this);
		}

		public override void Accept(VOdxElementVisitor visitor)
		{
			// An Added diff carries its element on the right, so that side is visited; all other
			// results visit Left.
			if (Result == DiffResult.Added) { visitor.VisitSd(Right); }
			else { visitor.VisitSd(Left); }
		}
		
		/// <summary>
		/// Always false for an SD node; callers pair each Is check with the matching GetAs, which
		/// yields null for the branch this is not.
		/// </summary>
		public bool IsSdg()
		{
			return false;
		}

		public SdgDiff GetAsSdg()
		{
			return null;
		}

		public bool IsSd()
		{
			return true;
		}

		public SdDiff GetAsSd()
		{
			return this;
		}
	}
}
