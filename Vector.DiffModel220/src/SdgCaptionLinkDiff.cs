/*
 * Compares a link to an SDG caption. The link difference and an SdgCaption diff are kept in the
 * inherited mProperties map, beside the VSdgCaptionLink pair in mLeft and mRight. It is the link
 * branch of the caption-or-link choice and mirrors SdgCaptionDiff: its ref queries answer true and
 * itself, and its caption queries answer false and null.
 */
using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
	/// <summary>
	/// Diff for ODX element SdgCaptionLink, which is a link to an SdgCaption
	/// </summary>
	public class SdgCaptionLinkDiff : OdxElementDiff, ISdgCaptionLinkSdgCaptionChoiceDiff, IDiffElement
	{
		public ILinkDiff Link { get { IDiffElement lDiff = null; if (mProperties != null) { mProperties.TryGetValue("Link", out lDiff); } return lDiff as ILinkDiff; }
																  // The explicit cast throws InvalidCastException for
																  // a non-null value whose type implements ILinkDiff
																  // but not IDiffElement, because the map stores only
																  // IDiffElement entries.
																  set { mProperties["Link"] = (IDiffElement)value; } }

		/// <summary>
		/// Null when the map is missing, the key is absent, or the entry is not an SdgCaptionDiff.
		/// </summary>
		public SdgCaptionDiff SdgCaption { get { IDiffElement lDiff = null; if (mProperties != null) { mProperties.TryGetValue("SdgCaption", out lDiff); } return lDiff as SdgCaptionDiff; }
																  set { mProperties["SdgCaption"] = value; } }

		public VSdgCaptionLink Left
		{
			get { return mLeft as VSdgCaptionLink; }
			set { mLeft = value; }
		}

		public VSdgCaptionLink Right
		{
			get { return mRight as VSdgCaptionLink; }
			set { mRight = value; }
		}

		public SdgCaptionLinkDiff(VSdgCaptionLink left, VSdgCaptionLink right, DiffResult result) : base(left, right, result) { }
		public SdgCaptionLinkDiff(VSdgCaptionLink left, VSdgCaptionLink right) : this(left, right, DiffResult.Unknown) { }

		private SdgCaptionLinkDiff() : this(null, null, DiffResult.Unknown) { }

		public override void Accept(OdxDiffModelVisitor visitor)
		{
			visitor.VisitSdgCaptionLink(this);
		}

		public override void Accept(VOdxElementVisitor visitor)
		{
			// An Added diff visits Right, where the element exists; all other results visit Left.
			if (Result == DiffResult.Added) { visitor.VisitSdgCaptionLink(Right); }
			else { visitor.VisitSdgCaptionLink(Left); }
		}
		
		public bool IsSdgCaptionRef()
		{
			return true;
		}

		public SdgCaptionLinkDiff GetAsSdgCaptionRef()
		{
			return this;
		}

		public bool IsSdgCaption()
		{
			return false;
		}

		public SdgCaptionDiff GetAsSdgCaption()
		{
			return null;
		}
	}
}
