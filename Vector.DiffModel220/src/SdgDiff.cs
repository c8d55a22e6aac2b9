/*
 * Compares one SDG group of special data. The caption choice, the child SD/SDG collection and the
 * Si value are kept in the inherited mProperties map. The VSdg pair sits in mLeft and mRight
 * through the SpecialDataDiff base. Because an SDG can appear among another SDG's children, it
 * implements the SD/SDG choice, answering its SDG queries with true and itself and its SD queries
 * with false and null.
 */
using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
	/// <summary>
	/// Diff for ODX element Sdg, which is a collection of SDs and SDGs
	/// </summary>
	public class SdgDiff : SpecialDataDiff, ISdgSdChoiceDiff, IDiffElement
	{

		/// <summary>
		/// The getter returns whichever caption branch was stored, either an SdgCaptionDiff or an
		/// SdgCaptionLinkDiff, or null; the setter's cast throws InvalidCastException for a
		/// non-null value that is not an IDiffElement.
		/// </summary>
		public ISdgCaptionLinkSdgCaptionChoiceDiff SdgCaptionLinkSdgCaptionChoice { get { IDiffElement lDiff = null; if (mProperties != null) { mProperties.TryGetValue("SdgCaptionLinkSdgCaptionChoice", out lDiff); } return lDiff as ISdgCaptionLinkSdgCaptionChoiceDiff; }
																  set { mProperties["SdgCaptionLinkSdgCaptionChoice"] = (IDiffElement)value; } }

		public SdgSdChoiceCollectionDiff SdgSdChoiceCollection { get { IDiffElement lDiff = null; if (mProperties != null) { mProperties.TryGetValue("SdgSdChoiceCollection", out lDiff); } return lDiff as SdgSdChoiceCollectionDiff; }
																  set { mProperties["SdgSdChoiceCollection"] = value; } }

		public PrimitiveTypeDiff<string> Si { get { IDiffElement lDiff = null; if (mProperties != null) { mProperties.TryGetValue("Si", out lDiff); } return lDiff as PrimitiveTypeDiff<string>; }
																  set { mProperties["Si"] = value; } }

		/// <summary>
		/// Casts mLeft to VSdg, so a VSpecialData of another kind reads as null here, even though
		/// the base-class Left would return it.
		/// </summary>
		public VSdg Left
		{
			get { return mLeft as VSdg; }
			set { mLeft = value; }
		}

		public VSdg Right
		{
			get { return mRight as VSdg; }
			set { mRight = value; }
		}

		public SdgDiff(VSdg left, VSdg right, DiffResult result) : base(left, right, result) { }
		public SdgDiff(VSdg left, VSdg right) : this(left, right, DiffResult.Unknown) { }

		private SdgDiff() : this(null, null, DiffResult.Unknown) { }

		public override void Accept(OdxDiffModelVisitor visitor)
		{
			visitor.VisitSdg(this);
		}

		public override void Accept(VOdxElementVisitor visitor)
		{
			// An Added diff visits Right; any other result visits Left.
			if (Result == DiffResult.Added) { visitor.VisitSdg(Right); }
			else { visitor.VisitSdg(Left); }
		}
		
		public bool IsSdg()
		{
			return true;
		}

		public SdgDiff GetAsSdg()
		{
			return this;
		}

		public bool IsSd()
		{
			return false;
		}

		public SdDiff GetAsSd()
		{
			return null;
		}
	}
}
